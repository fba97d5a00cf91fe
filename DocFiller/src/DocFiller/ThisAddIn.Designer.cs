namespace DocFiller
{
    /// <summary>
    /// Объекты, которые хост передаёт надстройке
    /// </summary>
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        protected override void Initialize(object application, Microsoft.Office.Tools.CustomTaskPaneCollection taskPanes)
        {
            Application = (Microsoft.Office.Interop.Excel.Application)application;
            CustomTaskPanes = taskPanes;
            Globals.ThisAddIn = this;
            InternalStartup();
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
