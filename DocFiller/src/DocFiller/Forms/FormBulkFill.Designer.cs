namespace DocFiller.Forms
{
    partial class FormBulkFill
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBulkFill));
            this.refEdit1 = new ProXL.View.Controls.RefEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxMask = new System.Windows.Forms.TextBox();
            this.btnSaveFolderSelect = new System.Windows.Forms.Button();
            this.tboxSavePath = new System.Windows.Forms.TextBox();
            this.btnTemplatesFileSelect = new System.Windows.Forms.Button();
            this.tboxTemplateFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Close = new System.Windows.Forms.Button();
            this.btnMaskInform = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // refEdit1
            // 
            this.refEdit1.Location = new System.Drawing.Point(16, 29);
            this.refEdit1.Name = "refEdit1";
            this.refEdit1.Size = new System.Drawing.Size(667, 20);
            this.refEdit1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Выберете диапазон";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(527, 197);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.BtnClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Выберете маску сохранения";
            // 
            // tboxMask
            // 
            this.tboxMask.Location = new System.Drawing.Point(16, 90);
            this.tboxMask.Name = "tboxMask";
            this.tboxMask.Size = new System.Drawing.Size(629, 20);
            this.tboxMask.TabIndex = 4;
            // 
            // btnSaveFolderSelect
            // 
            this.btnSaveFolderSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFolderSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveFolderSelect.BackgroundImage")));
            this.btnSaveFolderSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveFolderSelect.FlatAppearance.BorderSize = 0;
            this.btnSaveFolderSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveFolderSelect.Location = new System.Drawing.Point(651, 154);
            this.btnSaveFolderSelect.Name = "btnSaveFolderSelect";
            this.btnSaveFolderSelect.Size = new System.Drawing.Size(32, 22);
            this.btnSaveFolderSelect.TabIndex = 21;
            this.btnSaveFolderSelect.UseVisualStyleBackColor = true;
            this.btnSaveFolderSelect.Click += new System.EventHandler(this.BtnSaveFolderSelect_Click);
            // 
            // tboxSavePath
            // 
            this.tboxSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxSavePath.Location = new System.Drawing.Point(120, 156);
            this.tboxSavePath.Name = "tboxSavePath";
            this.tboxSavePath.Size = new System.Drawing.Size(525, 20);
            this.tboxSavePath.TabIndex = 20;
            // 
            // btnTemplatesFileSelect
            // 
            this.btnTemplatesFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplatesFileSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTemplatesFileSelect.BackgroundImage")));
            this.btnTemplatesFileSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTemplatesFileSelect.FlatAppearance.BorderSize = 0;
            this.btnTemplatesFileSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplatesFileSelect.Location = new System.Drawing.Point(651, 124);
            this.btnTemplatesFileSelect.Name = "btnTemplatesFileSelect";
            this.btnTemplatesFileSelect.Size = new System.Drawing.Size(32, 22);
            this.btnTemplatesFileSelect.TabIndex = 19;
            this.btnTemplatesFileSelect.UseVisualStyleBackColor = true;
            this.btnTemplatesFileSelect.Click += new System.EventHandler(this.BtnTemplatesFileSelect_Click);
            // 
            // tboxTemplateFile
            // 
            this.tboxTemplateFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxTemplateFile.Location = new System.Drawing.Point(120, 130);
            this.tboxTemplateFile.Name = "tboxTemplateFile";
            this.tboxTemplateFile.Size = new System.Drawing.Size(525, 20);
            this.tboxTemplateFile.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Папка сохранения";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Файл шаблон";
            // 
            // Close
            // 
            this.Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close.Location = new System.Drawing.Point(608, 197);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(75, 23);
            this.Close.TabIndex = 24;
            this.Close.Text = "Отмена";
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // btnMaskInform
            // 
            this.btnMaskInform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaskInform.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMaskInform.BackgroundImage")));
            this.btnMaskInform.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMaskInform.FlatAppearance.BorderSize = 0;
            this.btnMaskInform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaskInform.Location = new System.Drawing.Point(651, 90);
            this.btnMaskInform.Name = "btnMaskInform";
            this.btnMaskInform.Size = new System.Drawing.Size(32, 22);
            this.btnMaskInform.TabIndex = 33;
            this.btnMaskInform.UseVisualStyleBackColor = true;
            this.btnMaskInform.Click += new System.EventHandler(this.BtnMaskInform_Click);
            // 
            // FormBulkFill
            // 
            this.AcceptButton = this.button1;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Close;
            this.ClientSize = new System.Drawing.Size(705, 232);
            this.Controls.Add(this.btnMaskInform);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSaveFolderSelect);
            this.Controls.Add(this.tboxSavePath);
            this.Controls.Add(this.btnTemplatesFileSelect);
            this.Controls.Add(this.tboxTemplateFile);
            this.Controls.Add(this.tboxMask);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refEdit1);
            this.Name = "FormBulkFill";
            this.Text = "Массовое заполнение";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ProXL.View.Controls.RefEdit refEdit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxMask;
        private System.Windows.Forms.Button btnSaveFolderSelect;
        private System.Windows.Forms.TextBox tboxSavePath;
        private System.Windows.Forms.Button btnTemplatesFileSelect;
        private System.Windows.Forms.TextBox tboxTemplateFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private new System.Windows.Forms.Button Close;
        private System.Windows.Forms.Button btnMaskInform;
    }
}
