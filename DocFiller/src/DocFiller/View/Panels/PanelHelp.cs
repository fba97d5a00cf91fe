/*
 * Hosts a web browser inside a panel so help pages can be shown beside the document. The
 * constructor builds the browser and registers the panel as a custom task pane under its title.
 * Navigate loads a given address into that browser.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DocFiller.View.Panels
{
    public class PanelHelp : PanelBase
    {
        private IContainer components = null;

        public PanelHelp()
        {
            // Must run first, because it creates the browser that the last constructor line
            // configures.
            InitializeComponent();
            Dock = DockStyle.Fill;
            Title = "Справка";
            CustomTaskPanel = Globals.ThisAddIn.CustomTaskPanes.Add(this, Title);
            // Keeps script errors on loaded help pages from popping up dialogs.
            webBrowser1.ScriptErrorsSuppressed = true;
        }

        public void Navigate(string url)
        {
            webBrowser1.Navigate(url);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private WebBrowser webBrowser1;

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(150, 150);
            this.webBrowser1.TabIndex = 0;
            // 
            // PanelHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.webBrowser1);
            this.Name = "PanelHelp";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
