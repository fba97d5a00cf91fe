// Example host: plays Excel for the add-in. It creates the stand-in Excel, registers a UDF as its
// automation add-in, hands ThisAddIn its host objects, runs startup, shows the ribbon's buttons as a
// toolbar, a grid per sheet with sheet tabs and the task panes beside them, and runs shutdown on close.
using DocFiller;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ExcelHost
{
    public class HostWindow : Form
    {
        /// <summary>
        /// Only these 30 rows and 12 columns are shown and refreshed, whereas Excel's window
        /// scrolls over the whole sheet.
        /// </summary>
        private const int Rows = 30, Columns = 12;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
        private readonly Panel taskPanes = new Panel { Dock = DockStyle.Right, Width = 320, Visible = false };
        private readonly ToolStrip ribbon = new ToolStrip { ImageScalingSize = new Size(32, 32) };

        public HostWindow()
        {
            Text = "Excel (стенд) — Книга1";
            ClientSize = new Size(1000, 640);
            Controls.Add(tabs);
            Controls.Add(taskPanes);
            Controls.Add(ribbon);

            Excel = new Microsoft.Office.Interop.Excel.Application { AutomationAddIn = new UDF() };
            AddIn = new ThisAddIn();
            AddIn.OnStartup(Excel, new CustomTaskPaneCollection(taskPanes));
            foreach (RibbonButton button in AddIn.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items))
            {
                // Every ribbon button becomes a flat toolbar button with its label and no image,
                // whereas Excel draws tabs and groups.
                ribbon.Items.Add(new ToolStripButton(button.Label, null, (s, e) => button.PerformClick()));
            }
            Excel.ActiveWorkbook.Changed += (s, e) => ShowWorkbook();
            tabs.SelectedIndexChanged += (s, e) => SelectSheet();
            ShowWorkbook();
        }

        public Microsoft.Office.Interop.Excel.Application Excel { get; }

        public ThisAddIn AddIn { get; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Excel.ActiveWindow = new Window(Handle.ToInt32());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            AddIn.OnShutdown();
            base.OnFormClosed(e);
        }

        /// <summary>Adds a tab for each new sheet and redraws the cells of every sheet.</summary>
        private void ShowWorkbook()
        {
            foreach (Worksheet sheet in Excel.ActiveWorkbook.Worksheets)
            {
                TabPage page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == sheet);
                if (page == null)
                {
                    page = new TabPage { Tag = sheet };
                    page.Controls.Add(NewGrid(sheet));
                    tabs.TabPages.Add(page);
                }
                page.Text = sheet.Name;
                var grid = (DataGridView)page.Controls[0];
                for (int r = 1; r <= Rows; r++)
                {
                    for (int c = 1; c <= Columns; c++)
                    {
                        var range = (Range)sheet.Cells[r, c];
                        DataGridViewCell cell = grid[c - 1, r - 1];
                        if (!cell.IsInEditMode) cell.Value = range.Text;
                        cell.Style.BackColor = range.Interior.Color == null ? Color.Empty : ColorTranslator.FromOle(Convert.ToInt32(range.Interior.Color));
                    }
                }
                grid.Invalidate();
            }
        }

        private DataGridView NewGrid(Worksheet sheet)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersWidth = 50 };
            for (int c = 1; c <= Columns; c++)
            {
                grid.Columns.Add(((Range)sheet.Cells[1, c]).Address.TrimEnd('1'), ((Range)sheet.Cells[1, c]).Address.TrimEnd('1'));
                grid.Columns[c - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            grid.Rows.Add(Rows);
            for (int r = 0; r < Rows; r++) grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
            grid.CurrentCellChanged += (s, e) =>
            {
                if (grid.CurrentCell != null)
                    Excel.ActiveCell = (Range)sheet.Cells[grid.CurrentCell.RowIndex + 1, grid.CurrentCell.ColumnIndex + 1];
            };
            grid.CellBeginEdit += (s, e) => grid[e.ColumnIndex, e.RowIndex].Value = ((Range)sheet.Cells[e.RowIndex + 1, e.ColumnIndex + 1]).Formula;
            grid.CellEndEdit += (s, e) => Type(sheet, e.RowIndex + 1, e.ColumnIndex + 1, Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value));
            return grid;
        }

        /// <summary>What the user typed: a formula, a number or text.</summary>
        public static void Type(Worksheet sheet, int row, int column, string text)
        {
            var range = (Range)sheet.Cells[row, column];
            if (text.StartsWith("="))
                range.Formula = text;
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                range.Value = number;
            else
                range.Value = text.Length == 0 ? null : text;
        }

        private void SelectSheet()
        {
            if (tabs.SelectedTab?.Tag is Worksheet sheet)
            {
                Excel.ActiveWorkbook.ActiveSheet = sheet;
                Excel.ActiveCell = (Range)sheet.Cells[1, 1];
            }
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new HostWindow());
        }
    }
}
