/*
 * Converts a typed money amount into words for the active spreadsheet cell and shows a preview
 * that refreshes as the user edits. Typing in the amount box, toggling any of the five check boxes
 * or changing either list calls MoneyInWord. MoneyInWord passes the current inputs to
 * UDF.MoneyInWords and records in previewIsError whether the preview holds a result or an
 * exception message. Both insert buttons go through CheckForm first. One then writes the preview
 * text into the cell and the other has FunctionWizard insert a formula built from the same inputs,
 * and either way the form closes.
 */
using DocFiller.Modules;
using DocFiller.View.Forms;
using System.Windows.Forms;
using System;

namespace DocFiller.Forms
{
	public class FormMoneyInWords : FormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbCase;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPreview;
		private System.Windows.Forms.Button btnInsertFormula;
		private System.Windows.Forms.ComboBox cbCurrency;
		private System.Windows.Forms.CheckBox chbFractionInWords;
		private System.Windows.Forms.CheckBox chbBraceShow;
		private System.Windows.Forms.CheckBox chbAmountShow;
		private System.Windows.Forms.CheckBox chbUppercase;
		private System.Windows.Forms.CheckBox chbShowEmptyFraction;
		private System.Windows.Forms.Button btnInsertText;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// True while txtPreview shows an exception message instead of a result. MoneyInWord sets
		/// it after each refresh, and CheckForm reads it to block both insert paths.
		/// </summary>
		private bool previewIsError;

		public FormMoneyInWords() : base("/projects/docfiller/create-template")
		{
			InitializeComponent();
			// Setting SelectedIndex raises SelectedIndexChanged. The first call finds cbCurrency
			// still at -1, so MoneyInWord returns early. The second call builds the first preview.
			cbCase.SelectedIndex = 0;
			cbCurrency.SelectedIndex = 0;
		}

		private void TxtNumber_TextChanged(object sender, EventArgs e)
		{
			MoneyInWord();
		}

		/// <summary>
		/// Wired to all five check boxes, so any option change rebuilds the preview with every flag
		/// at its current state.
		/// </summary>
		private void CheckBoxes_CheckedChanged(object sender, EventArgs e)
		{
			MoneyInWord();
		}

		/// <summary>
		/// Shared by both lists, since each selection is an argument of the same preview call.
		/// </summary>
		private void Comboboxes_SelectedIndexChanged(object sender, EventArgs e)
		{
			MoneyInWord();
		}

		private void MoneyInWord()
		{
			// Skips the preview while either list has no selection, since both values feed the
			// call below.
			if (cbCurrency.SelectedIndex == -1 || cbCase.SelectedIndex == -1)
			{
				return;
			}
			try
			{
				// The case number is one-based: index 1 ("Родительный") becomes 2, so the cbCase
				// item order must match. Currency is passed as its text, such as "USD".
				txtPreview.Text = new UDF().MoneyInWords(txtNumber.Text, cbCurrency.Text, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbFractionInWords.Checked, chbShowEmptyFraction.Checked, chbBraceShow.Checked, chbUppercase.Checked).ToString();
				previewIsError = false;
			}
			catch (Exception ex)
			{
				// Bad input shows the exception message in the preview rather than escaping the
				// event handler; CheckForm then refuses to insert it.
				txtPreview.Text = ex.Message;
				previewIsError = true;
			}
		}

		private void BtnInsertText_Click(object sender, EventArgs e)
		{
			if (!CheckForm())
			{
				return;
			}
			// Inserts whatever the preview currently shows, without recomputing it.
			Globals.ThisAddIn.Application.ActiveCell.Value = txtPreview.Text;
			this.Close();
		}

		private void BtnInsertFormula_Click(object sender, EventArgs e)
		{
			if (!CheckForm())
			{
				return;
			}
			// Takes the same arguments as the preview call, so the formula and the text agree.
			new FunctionWizard().InsertMoneyInWords(txtNumber.Text, cbCurrency.Text, cbCase.SelectedIndex + 1, chbAmountShow.Checked, chbFractionInWords.Checked, chbShowEmptyFraction.Checked, chbBraceShow.Checked, chbUppercase.Checked);
			this.Close();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks run in order: currency, then case, then the preview flag. The first failure shows
		/// a message box and returns false, so each click reports one problem. For a preview error,
		/// the box repeats the exception text already shown in txtPreview.
		/// </summary>
		private bool CheckForm()
		{
			if (cbCurrency.SelectedIndex == -1)
			{
				MessageBox.Show("Укажите валюту из списка", "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (cbCase.SelectedIndex == -1)
			{
				MessageBox.Show("Укажите падеж из списка", "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (previewIsError)
			{
				MessageBox.Show(txtPreview.Text, "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The disposing flag is false when called from a finalizer, and only then are the
			// components left alone, as in the standard Dispose pattern.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMoneyInWords));
			this.label1 = new System.Windows.Forms.Label();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbCase = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPreview = new System.Windows.Forms.TextBox();
			this.btnInsertFormula = new System.Windows.Forms.Button();
			this.cbCurrency = new System.Windows.Forms.ComboBox();
			this.chbFractionInWords = new System.Windows.Forms.CheckBox();
			this.chbBraceShow = new System.Windows.Forms.CheckBox();
			this.chbAmountShow = new System.Windows.Forms.CheckBox();
			this.chbUppercase = new System.Windows.Forms.CheckBox();
			this.chbShowEmptyFraction = new System.Windows.Forms.CheckBox();
			this.btnInsertText = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Сумма";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(66, 6);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(327, 20);
			this.txtNumber.TabIndex = 1;
			this.txtNumber.TextChanged += new System.EventHandler(this.TxtNumber_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Валюта";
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
			this.cbCase.Location = new System.Drawing.Point(258, 32);
			this.cbCase.Name = "cbCase";
			this.cbCase.Size = new System.Drawing.Size(135, 21);
			this.cbCase.TabIndex = 3;
			this.cbCase.SelectedIndexChanged += new System.EventHandler(this.Comboboxes_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(211, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Падеж";
			// 
			// txtPreview
			// 
			this.txtPreview.Location = new System.Drawing.Point(13, 161);
			this.txtPreview.Multiline = true;
			this.txtPreview.Name = "txtPreview";
			this.txtPreview.Size = new System.Drawing.Size(380, 93);
			this.txtPreview.TabIndex = 5;
			// 
			// btnInsertFormula
			// 
			this.btnInsertFormula.Location = new System.Drawing.Point(12, 260);
			this.btnInsertFormula.Name = "btnInsertFormula";
			this.btnInsertFormula.Size = new System.Drawing.Size(125, 23);
			this.btnInsertFormula.TabIndex = 6;
			this.btnInsertFormula.Text = "Вставить формулой";
			this.btnInsertFormula.UseVisualStyleBackColor = true;
			this.btnInsertFormula.Click += new System.EventHandler(this.BtnInsertFormula_Click);
			// 
			// cbCurrency
			// 
			this.cbCurrency.FormattingEnabled = true;
			this.cbCurrency.Items.AddRange(new object[] {
			"RUR",
			"USD",
			"EUR"});
			this.cbCurrency.Location = new System.Drawing.Point(66, 32);
			this.cbCurrency.Name = "cbCurrency";
			this.cbCurrency.Size = new System.Drawing.Size(135, 21);
			this.cbCurrency.TabIndex = 7;
			this.cbCurrency.SelectedIndexChanged += new System.EventHandler(this.Comboboxes_SelectedIndexChanged);
			// 
			// chbFractionInWords
			// 
			this.chbFractionInWords.AutoSize = true;
			this.chbFractionInWords.Location = new System.Drawing.Point(182, 70);
			this.chbFractionInWords.Name = "chbFractionInWords";
			this.chbFractionInWords.Size = new System.Drawing.Size(155, 17);
			this.chbFractionInWords.TabIndex = 8;
			this.chbFractionInWords.Text = "Дробная часть прописью";
			this.chbFractionInWords.UseVisualStyleBackColor = true;
			this.chbFractionInWords.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
			// 
			// chbBraceShow
			// 
			this.chbBraceShow.AutoSize = true;
			this.chbBraceShow.Location = new System.Drawing.Point(15, 116);
			this.chbBraceShow.Name = "chbBraceShow";
			this.chbBraceShow.Size = new System.Drawing.Size(63, 17);
			this.chbBraceShow.TabIndex = 9;
			this.chbBraceShow.Text = "Скобки";
			this.chbBraceShow.UseVisualStyleBackColor = true;
			this.chbBraceShow.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
			// 
			// chbAmountShow
			// 
			this.chbAmountShow.AutoSize = true;
			this.chbAmountShow.Location = new System.Drawing.Point(15, 70);
			this.chbAmountShow.Name = "chbAmountShow";
			this.chbAmountShow.Size = new System.Drawing.Size(125, 17);
			this.chbAmountShow.TabIndex = 10;
			this.chbAmountShow.Text = "Дублировать число";
			this.chbAmountShow.UseVisualStyleBackColor = true;
			this.chbAmountShow.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
			// 
			// chbUppercase
			// 
			this.chbUppercase.AutoSize = true;
			this.chbUppercase.Location = new System.Drawing.Point(15, 93);
			this.chbUppercase.Name = "chbUppercase";
			this.chbUppercase.Size = new System.Drawing.Size(112, 17);
			this.chbUppercase.TabIndex = 11;
			this.chbUppercase.Text = "Заглавная буква";
			this.chbUppercase.UseVisualStyleBackColor = true;
			this.chbUppercase.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
			// 
			// chbShowEmptyFraction
			// 
			this.chbShowEmptyFraction.AutoSize = true;
			this.chbShowEmptyFraction.Location = new System.Drawing.Point(182, 93);
			this.chbShowEmptyFraction.Name = "chbShowEmptyFraction";
			this.chbShowEmptyFraction.Size = new System.Drawing.Size(211, 17);
			this.chbShowEmptyFraction.TabIndex = 12;
			this.chbShowEmptyFraction.Text = "Показывать нулевую дробную часть";
			this.chbShowEmptyFraction.UseVisualStyleBackColor = true;
			this.chbShowEmptyFraction.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
			// 
			// btnInsertText
			// 
			this.btnInsertText.Location = new System.Drawing.Point(154, 260);
			this.btnInsertText.Name = "btnInsertText";
			this.btnInsertText.Size = new System.Drawing.Size(131, 23);
			this.btnInsertText.TabIndex = 13;
			this.btnInsertText.Text = "Вставить текстом";
			this.btnInsertText.UseVisualStyleBackColor = true;
			this.btnInsertText.Click += new System.EventHandler(this.BtnInsertText_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(318, 260);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label4.Location = new System.Drawing.Point(109, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(176, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Предварительный просмотр";
			// 
			// FormMoneyInWords
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(406, 293);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnInsertText);
			this.Controls.Add(this.chbShowEmptyFraction);
			this.Controls.Add(this.chbUppercase);
			this.Controls.Add(this.chbAmountShow);
			this.Controls.Add(this.chbBraceShow);
			this.Controls.Add(this.chbFractionInWords);
			this.Controls.Add(this.cbCurrency);
			this.Controls.Add(this.btnInsertFormula);
			this.Controls.Add(this.txtPreview);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbCase);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormMoneyInWords";
			this.Text = "Вставка суммы прописью";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
