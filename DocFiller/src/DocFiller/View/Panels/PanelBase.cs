/*
 * Base for controls hosted in an Excel task pane. CustomTaskPanel must be assigned before
 * ShowPanel is called, because ShowPanel only makes that pane visible.
 */
using Microsoft.Office.Tools;
using System.Windows.Forms;

namespace DocFiller.View.Panels
{
    /// <summary>
    /// Панель в области задач Excel
    /// </summary>
    public class PanelBase : UserControl
    {
        public string Title { get; set; }

        public CustomTaskPane CustomTaskPanel { get; set; }

        public void ShowPanel()
        {
            CustomTaskPanel.Visible = true;
        }
    }
}
