/*
 * A dialog that turns a number with a unit into words and puts the result in the active cell of
 * the host application. Every input change (number, type, case, checkboxes, gender radios, custom
 * word forms) goes to ThingInWord, which rebuilds the preview through UDF. Choosing a type runs
 * PanelsShow first, so the custom panel and footer are laid out before the preview is built. The
 * user then inserts a formula through FunctionWizard, after CheckForm confirms both lists have a
 * selection, or writes the preview text as a plain value. Both insert paths and Cancel close the
 * form.
 */
using System;
using System.Windows.Forms;
using DocFiller.Modules;
using DocFiller.View.Forms;

namespace DocFiller.Forms
{
    /// <summary>
    /// The dialog keeps all of its state in its controls, and each handler reads them fresh.
    /// </summary>
    public class FormThingInWords : FormBase
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnInsertText;
        private System.Windows.Forms.CheckBox chbUppercase;
        private System.Windows.Forms.CheckBox chbAmountShow;
        private System.Windows.Forms.CheckBox chbBraceShow;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Button btnInsertFormula;
        private System.Windows.Forms.TextBox txtPreview;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Holds the three word-form boxes and the gender radios. It is visible only when the
        /// custom type is selected.
        /// </summary>
        private System.Windows.Forms.Panel panelThingCustom;
        /// <summary>
        /// These three boxes take the unit's word forms used with the counts shown in their labels.
        /// They are passed to UDF and FunctionWizard in the order one, two, five.
        /// </summary>
        private System.Windows.Forms.TextBox txtFive;
        private System.Windows.Forms.TextBox txtTwo;
        private System.Windows.Forms.TextBox txtOne;
        /// <summary>
        /// Holds the checkboxes, the preview and the buttons. PanelsShow recomputes its Top on each
        /// type change.
        /// </summary>
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.RadioButton radioGender0;
        private System.Windows.Forms.RadioButton radioGender2;
        private System.Windows.Forms.RadioButton radioGender1;
        private System.Windows.Forms.ComboBox cbCase;
        private System.Windows.Forms.Label label3;
        
        /// <summary>
        /// The path is handed to FormBase unchanged.
        /// </summary>
        public FormThingInWords() : base("/projects/docfiller/create-template")
        {
            InitializeComponent();
            // At startup no type is selected, so the custom panel is hidden and the footer moves
            // up under the case list.
            PanelsShow();
        }
        
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void ThingInWord()
        {
            // The preview updates only once both a type and a case are chosen. Until then it keeps
            // its previous text.
            if (cbType.SelectedIndex == -1 || cbCase.SelectedIndex == -1) return;
            // The custom branch depends on this exact item text from the cbType list. PanelsShow
            // and BtnInsertFormula_Click test the same literal, so a renamed item must be changed
            // in all three places.
            if (cbType.Text == "Свое значение")
            {
                // Gender codes follow the radio labels: 1 masculine (the default), 2 feminine, 0
                // neuter.
                int gender = 1;
                // The checks run in order, so the last checked radio wins. Radios in one panel
                // keep only one checked.
                if (radioGender1.Checked) gender = 1;
                if (radioGender2.Checked) gender = 2;
                if (radioGender0.Checked) gender = 0;             
                // The case is passed as 1 to 6, not 0 to 5: nominative is index 0 and becomes 1,
                // prepositional is index 5 and becomes 6.
                txtPreview.Text = new UDF().ThingInWordsCustom(txtNumber.Text, txtOne.Text, txtTwo.Text, txtFive.Text, gender, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbBraceShow.Checked, chbUppercase.Checked).ToString();
            }
            else
            {
                // The selected item text itself is passed as the unit, so the list items and UDF
                // must agree on these strings.
                txtPreview.Text = new UDF().ThingInWords(txtNumber.Text, cbType.Text, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbBraceShow.Checked, chbUppercase.Checked).ToString();
            }           
        }

        private void PanelsShow()
        {
            if (cbType.Text == "Свое значение")
            {
                panelThingCustom.Visible = true;
                // The visible panels are stacked under the case list. With cbCase at Top 63 and
                // Height 21 the custom panel starts at 84, and the footer starts at 84 + 110 =
                // 194.
                panelThingCustom.Top = cbCase.Top + cbCase.Height;
                panelFooter.Top = panelThingCustom.Top + panelThingCustom.Height;
            }
            else
            {
                panelThingCustom.Visible = false;
                panelFooter.Top = cbCase.Top + cbCase.Height;
            }
            // Height includes the title bar and borders, so 40 is added below the footer. This
            // gives 84 + 174 + 40 = 298 without the custom panel and 194 + 174 + 40 = 408 with it.
            Height = panelFooter.Top + panelFooter.Height + 40;
        }
                
        /// <summary>
        /// Layout runs before the preview so the panel matches the new type, even when no case is
        /// chosen yet and ThingInWord returns early.
        /// </summary>
        private void CbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelsShow();
            ThingInWord();
        }
        
        private void Comboboxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ThingInWord();
        }
        
        private void Checkboxes_CheckedChanged(object sender, EventArgs e)
        {
            ThingInWord();
        }
        
        /// <summary>
        /// This is wired to all four text boxes and fires on each keystroke, so the preview is
        /// rebuilt per character.
        /// </summary>
        private void Textboxes_TextChanged(object sender, EventArgs e)
        {
            ThingInWord();
        }
        
        /// <summary>
        /// Switching radios raises CheckedChanged on both the old and the new button, so the
        /// preview is rebuilt twice. The second run sees the final state.
        /// </summary>
        private void RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            ThingInWord();
        }
        
        private void BtnInsertFormula_Click(object sender, EventArgs e)
        {
            // A missing selection would give index -1, which becomes case 0 or an empty unit. This
            // check stops that.
            if (!CheckForm()) return;
            if (cbType.Text == "Свое значение")
            {
                // This uses the same gender mapping as ThingInWord. Keep the two in step.
                int gender = 1;
                if (radioGender1.Checked) gender = 1;
                if (radioGender2.Checked) gender = 2;
                if (radioGender0.Checked) gender = 0;
                // The formula is built from the input fields, not from the preview text.
                new FunctionWizard().InsertThingInWordsCustom(txtNumber.Text, txtOne.Text, txtTwo.Text, txtFive.Text, gender, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbBraceShow.Checked, chbUppercase.Checked);
            }
            else
            {
                new FunctionWizard().InsertThingInWords(txtNumber.Text, cbType.Text, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbBraceShow.Checked, chbUppercase.Checked);
            }
            // This is reached only after insertion. When CheckForm fails the form stays open so
            // the user can complete the lists.
            Close();
        }
        
        /// <summary>
        /// No CheckForm runs here. txtPreview is editable, so whatever it holds, including user
        /// edits or empty text, is written.
        /// </summary>
        private void BtnInsertText_Click(object sender, EventArgs e)
        {
            // Writes the preview text as a fixed value. Missing fills the optional range value
            // data type argument.
            Globals.ThisAddIn.Application.ActiveCell.set_Value(System.Type.Missing, txtPreview.Text);
            Close();
        }
        
        /// <summary>
        /// The type is checked before the case, so a click reports only the first missing
        /// selection.
        /// </summary>
        private bool CheckForm()
        {
            if (cbType.SelectedIndex == -1)
            {
                MessageBox.Show("Укажите тип данных из списка", "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (cbCase.SelectedIndex == -1)
            {
                MessageBox.Show("Укажите падеж из списка", "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components, then lets FormBase dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel positions set here (custom at 90, footer at 201) and the form size are
        /// overridden by PanelsShow, which the constructor calls right after this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormThingInWords));
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnInsertText = new System.Windows.Forms.Button();
            this.chbUppercase = new System.Windows.Forms.CheckBox();
            this.chbAmountShow = new System.Windows.Forms.CheckBox();
            this.chbBraceShow = new System.Windows.Forms.CheckBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.btnInsertFormula = new System.Windows.Forms.Button();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelThingCustom = new System.Windows.Forms.Panel();
            this.radioGender0 = new System.Windows.Forms.RadioButton();
            this.radioGender2 = new System.Windows.Forms.RadioButton();
            this.radioGender1 = new System.Windows.Forms.RadioButton();
            this.txtFive = new System.Windows.Forms.TextBox();
            this.txtTwo = new System.Windows.Forms.TextBox();
            this.txtOne = new System.Windows.Forms.TextBox();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.cbCase = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelThingCustom.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(108, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Предварительный просмотр";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(317, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnInsertText
            // 
            this.btnInsertText.Location = new System.Drawing.Point(165, 145);
            this.btnInsertText.Name = "btnInsertText";
            this.btnInsertText.Size = new System.Drawing.Size(131, 23);
            this.btnInsertText.TabIndex = 29;
            this.btnInsertText.Text = "Вставить текстом";
            this.btnInsertText.UseVisualStyleBackColor = true;
            this.btnInsertText.Click += new System.EventHandler(this.BtnInsertText_Click);
            // 
            // chbUppercase
            // 
            this.chbUppercase.AutoSize = true;
            this.chbUppercase.Location = new System.Drawing.Point(210, 5);
            this.chbUppercase.Name = "chbUppercase";
            this.chbUppercase.Size = new System.Drawing.Size(112, 17);
            this.chbUppercase.TabIndex = 27;
            this.chbUppercase.Text = "Заглавная буква";
            this.chbUppercase.UseVisualStyleBackColor = true;
            this.chbUppercase.CheckedChanged += new System.EventHandler(this.Checkboxes_CheckedChanged);
            // 
            // chbAmountShow
            // 
            this.chbAmountShow.AutoSize = true;
            this.chbAmountShow.Location = new System.Drawing.Point(77, 5);
            this.chbAmountShow.Name = "chbAmountShow";
            this.chbAmountShow.Size = new System.Drawing.Size(125, 17);
            this.chbAmountShow.TabIndex = 26;
            this.chbAmountShow.Text = "Дублировать число";
            this.chbAmountShow.UseVisualStyleBackColor = true;
            this.chbAmountShow.CheckedChanged += new System.EventHandler(this.Checkboxes_CheckedChanged);
            // 
            // chbBraceShow
            // 
            this.chbBraceShow.AutoSize = true;
            this.chbBraceShow.Location = new System.Drawing.Point(328, 5);
            this.chbBraceShow.Name = "chbBraceShow";
            this.chbBraceShow.Size = new System.Drawing.Size(63, 17);
            this.chbBraceShow.TabIndex = 25;
            this.chbBraceShow.Text = "Скобки";
            this.chbBraceShow.UseVisualStyleBackColor = true;
            this.chbBraceShow.CheckedChanged += new System.EventHandler(this.Checkboxes_CheckedChanged);
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "дни",
            "рабочие дни",
            "календарные дни",
            "штуки",
            "Свое значение"});
            this.cbType.Location = new System.Drawing.Point(82, 37);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(315, 21);
            this.cbType.TabIndex = 23;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.CbType_SelectedIndexChanged);
            // 
            // btnInsertFormula
            // 
            this.btnInsertFormula.Location = new System.Drawing.Point(23, 145);
            this.btnInsertFormula.Name = "btnInsertFormula";
            this.btnInsertFormula.Size = new System.Drawing.Size(125, 23);
            this.btnInsertFormula.TabIndex = 22;
            this.btnInsertFormula.Text = "Вставить формулой";
            this.btnInsertFormula.UseVisualStyleBackColor = true;
            this.btnInsertFormula.Click += new System.EventHandler(this.BtnInsertFormula_Click);
            // 
            // txtPreview
            // 
            this.txtPreview.Location = new System.Drawing.Point(5, 45);
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.Size = new System.Drawing.Size(387, 93);
            this.txtPreview.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Тип данных";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(82, 12);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(315, 20);
            this.txtNumber.TabIndex = 17;
            this.txtNumber.TextChanged += new System.EventHandler(this.Textboxes_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Число";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "одна:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "две:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(38, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "пять:";
            // 
            // panelThingCustom
            // 
            this.panelThingCustom.Controls.Add(this.radioGender0);
            this.panelThingCustom.Controls.Add(this.radioGender2);
            this.panelThingCustom.Controls.Add(this.radioGender1);
            this.panelThingCustom.Controls.Add(this.txtFive);
            this.panelThingCustom.Controls.Add(this.txtTwo);
            this.panelThingCustom.Controls.Add(this.label7);
            this.panelThingCustom.Controls.Add(this.txtOne);
            this.panelThingCustom.Controls.Add(this.label6);
            this.panelThingCustom.Controls.Add(this.label5);
            this.panelThingCustom.Location = new System.Drawing.Point(5, 90);
            this.panelThingCustom.Name = "panelThingCustom";
            this.panelThingCustom.Size = new System.Drawing.Size(392, 110);
            this.panelThingCustom.TabIndex = 36;
            // 
            // radioGender0
            // 
            this.radioGender0.AutoSize = true;
            this.radioGender0.Location = new System.Drawing.Point(298, 82);
            this.radioGender0.Name = "radioGender0";
            this.radioGender0.Size = new System.Drawing.Size(88, 17);
            this.radioGender0.TabIndex = 37;
            this.radioGender0.TabStop = true;
            this.radioGender0.Text = "средний род";
            this.radioGender0.UseVisualStyleBackColor = true;
            this.radioGender0.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // radioGender2
            // 
            this.radioGender2.AutoSize = true;
            this.radioGender2.Location = new System.Drawing.Point(184, 82);
            this.radioGender2.Name = "radioGender2";
            this.radioGender2.Size = new System.Drawing.Size(90, 17);
            this.radioGender2.TabIndex = 36;
            this.radioGender2.TabStop = true;
            this.radioGender2.Text = "женский род";
            this.radioGender2.UseVisualStyleBackColor = true;
            this.radioGender2.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // radioGender1
            // 
            this.radioGender1.AutoSize = true;
            this.radioGender1.Checked = true;
            this.radioGender1.Location = new System.Drawing.Point(77, 82);
            this.radioGender1.Name = "radioGender1";
            this.radioGender1.Size = new System.Drawing.Size(91, 17);
            this.radioGender1.TabIndex = 35;
            this.radioGender1.TabStop = true;
            this.radioGender1.Text = "мужской род";
            this.radioGender1.UseVisualStyleBackColor = true;
            this.radioGender1.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // txtFive
            // 
            this.txtFive.Location = new System.Drawing.Point(77, 55);
            this.txtFive.Name = "txtFive";
            this.txtFive.Size = new System.Drawing.Size(315, 20);
            this.txtFive.TabIndex = 2;
            this.txtFive.TextChanged += new System.EventHandler(this.Textboxes_TextChanged);
            // 
            // txtTwo
            // 
            this.txtTwo.Location = new System.Drawing.Point(77, 29);
            this.txtTwo.Name = "txtTwo";
            this.txtTwo.Size = new System.Drawing.Size(315, 20);
            this.txtTwo.TabIndex = 1;
            this.txtTwo.TextChanged += new System.EventHandler(this.Textboxes_TextChanged);
            // 
            // txtOne
            // 
            this.txtOne.Location = new System.Drawing.Point(77, 3);
            this.txtOne.Name = "txtOne";
            this.txtOne.Size = new System.Drawing.Size(315, 20);
            this.txtOne.TabIndex = 0;
            this.txtOne.TextChanged += new System.EventHandler(this.Textboxes_TextChanged);
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Controls.Add(this.txtPreview);
            this.panelFooter.Controls.Add(this.btnInsertFormula);
            this.panelFooter.Controls.Add(this.label4);
            this.panelFooter.Controls.Add(this.chbBraceShow);
            this.panelFooter.Controls.Add(this.chbAmountShow);
            this.panelFooter.Controls.Add(this.btnInsertText);
            this.panelFooter.Controls.Add(this.chbUppercase);
            this.panelFooter.Location = new System.Drawing.Point(5, 201);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(392, 174);
            this.panelFooter.TabIndex = 37;
            // 
            // cbCase
            // 
            this.cbCase.FormattingEnabled = true;
            this.cbCase.Items.AddRange(new object[] {
            "Именительный",
            "Родительный",
            "Дательный",
            "Винительный",
            "Творительный",
            "Предложный"});
            this.cbCase.Location = new System.Drawing.Point(82, 63);
            this.cbCase.Name = "cbCase";
            this.cbCase.Size = new System.Drawing.Size(315, 21);
            this.cbCase.TabIndex = 38;
            this.cbCase.SelectedIndexChanged += new System.EventHandler(this.Comboboxes_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Падеж";
            // 
            // FormThingInWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 380);
            this.Controls.Add(this.cbCase);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelThingCustom);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormThingInWords";
            this.Text = "Вещи прописью";
            this.panelThingCustom.ResumeLayout(false);
            this.panelThingCustom.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
