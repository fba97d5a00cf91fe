/*
 * Base for the add-in's dialogs: it centres them, keeps them off the taskbar and exposes the host
 * Excel application. Only when built with a help path does it show the "?" button and answer F1,
 * opening that help page.
 */
using DocFiller.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DocFiller.View.Forms
{
    /// <summary>
    /// Основа диалогов надстройки: доступ к Excel и справка по F1 или кнопке «?»
    /// </summary>
    public class FormBase : Form
    {
        private readonly string helpPath;

        public FormBase()
        {
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        /// <param name="helpPath">Страница справки на сайте</param>
        public FormBase(string helpPath) : this()
        {
            this.helpPath = helpPath;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// Приложение Excel
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application XlApp => Globals.ThisAddIn.Application;

        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            // Cancelling stops WinForms from entering its own context-help mode, so the click only
            // opens the page.
            e.Cancel = true;
            ShowHelp();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no help path, from the parameterless constructor, F1 falls through to normal
            // key handling. Returning true marks the key as handled.
            if (keyData == Keys.F1 && helpPath != null)
            {
                ShowHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowHelp()
        {
            // TrimEnd avoids a doubled slash when helpPath starts with one, so "base/" + "/fill"
            // gives "base/fill".
            PanelsShower.ShowUserFormHelp(Settings.Data.HelpAddress.TrimEnd('/') + helpPath);
        }
    }
}
