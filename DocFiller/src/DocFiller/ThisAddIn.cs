using DocFiller.Properties;
using MS.Programs;
using System;

namespace DocFiller
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Программа: папка пользователя, отчёты об ошибках, API и активация
        /// </summary>
        internal Program Program;

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // Program first: the first use of Settings reads its file from Program.UserFolder.
            Program = new Program("DocFiller");
            MS.Functions.HttpFunctions.DeclensionAddress = Settings.Data.DeclensionAddress;
            Program.Connect(Settings.Data.FlexApiAddress);
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            Settings.Save();
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
            => new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new Ribbon() };

        private void InternalStartup()
        {
            Startup += new EventHandler(ThisAddIn_Startup);
            Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }
    }
}
