/*
 * Keeps one help panel per host application window, keyed by that window's handle as text. The
 * panel is created on the first request for a window and reused afterwards to navigate and show.
 */
using DocFiller.View.Panels;
using System.Collections.Generic;

namespace DocFiller.View
{
    internal static class PanelsShower
    {
        public static Dictionary<string, PanelHelp> HelpPanels = new Dictionary<string, PanelHelp>();
        public static Dictionary<string, PanelBase> Calendars = new Dictionary<string, PanelBase>();

        public static void ShowUserFormHelp(string url)
        {
            // Keying by the window handle gives each window its own task pane; a second call only
            // changes the page in the existing panel.
            string hwnd = $"{Globals.ThisAddIn.Application.Hwnd}";
            PanelHelp panelHelp;
            if (!HelpPanels.ContainsKey(hwnd))
            {
                panelHelp = new PanelHelp();
                HelpPanels.Add(hwnd, panelHelp);
            }
            else
            {
                panelHelp = HelpPanels[hwnd];
            }
            panelHelp.Navigate(url);
            panelHelp.ShowPanel();
        }
    }
}
