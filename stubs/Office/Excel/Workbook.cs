// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel): a workbook of sheets of
// cells held in memory.
using Microsoft.Office.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal Workbook(Application application)
        {
            Application = application;
            Worksheets = new Sheets(this);
            ActiveSheet = (Worksheet)Worksheets.Add();
        }

        public Application Application { get; }

        public CustomXMLParts CustomXMLParts { get; } = new CustomXMLParts();

        public Sheets Worksheets { get; }

        public Worksheet ActiveSheet { get; set; }

        /// <summary>The workbook's folder; an unsaved workbook has none.</summary>
        public string Path { get; set; } = string.Empty;

        /// <summary>Raised when a sheet is added or a cell changes, so the host's window can redraw.</summary>
        public event EventHandler Changed;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Workbook workbook) => this.workbook = workbook;

        /// <summary>A sheet by its name or its 1-based number.</summary>
        public object this[object index] => index is int number
            ? sheets[number - 1]
            : sheets.FirstOrDefault(s => s.Name == (string)index) ?? throw new ArgumentException($"Нет листа {index}");

        /// <summary>
        /// Add appends the new sheet at the end and leaves ActiveSheet as it was, whereas Excel's
        /// Sheets.Add by default inserts before the active sheet and activates the new one.
        /// </summary>
        public object Add()
        {
            var sheet = new Worksheet(workbook, NewName());
            sheets.Add(sheet);
            workbook.OnChanged();
            return sheet;
        }

        private string NewName()
        {
            int number = sheets.Count + 1;
            while (sheets.Any(s => s.Name == "Лист" + number)) number++;
            return "Лист" + number;
        }

        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    public class Worksheet
    {
        private string name;
        internal readonly Dictionary<(int Row, int Column), Cell> Values = new Dictionary<(int, int), Cell>();

        internal Worksheet(Workbook workbook, string name)
        {
            Parent = workbook;
            this.name = name;
            Range = new RangeIndexer(this);
            Cells = new Range(this, 1, 1, 1048576, 16384);
            Shapes = new Shapes(this);
        }

        public Workbook Parent { get; }

        public string Name
        {
            get => name;
            set
            {
                // Names are compared case-sensitively here, whereas Excel treats sheet names that
                // differ only in case as the same name.
                if (Parent.Worksheets.Cast<Worksheet>().Any(s => s != this && s.Name == value))
                    throw new ArgumentException($"Лист {value} уже есть");
                name = value;
                Parent.OnChanged();
            }
        }

        public Range Cells { get; }

        public RangeIndexer Range { get; }

        public Shapes Shapes { get; }

        internal Cell Cell(int row, int column)
        {
            if (!Values.TryGetValue((row, column), out Cell cell))
            {
                Values[(row, column)] = cell = new Cell();
            }
            return cell;
        }
    }

    internal class Cell
    {
        public object Value;
        public string Formula;
        public object Color;
    }
}
