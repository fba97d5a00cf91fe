// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel): ranges of cells by
// address (A1, A1:C4) over the in-memory sheet.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Range[address]: C# has no named indexed properties, so the indexer lives here.</summary>
    public class RangeIndexer
    {
        private static readonly Regex Address = new Regex(@"^([A-Za-z]+)(\d+)(?::([A-Za-z]+)(\d+))?$");
        private readonly Worksheet sheet;

        internal RangeIndexer(Worksheet sheet) => this.sheet = sheet;

        public Range this[string address]
        {
            get
            {
                Match m = Address.Match(address?.Trim().Replace("$", "") ?? "");
                if (!m.Success) throw new ArgumentException($"Неверный адрес {address}");
                int row = int.Parse(m.Groups[2].Value), column = ColumnNumber(m.Groups[1].Value);
                int lastRow = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : row;
                int lastColumn = m.Groups[3].Success ? ColumnNumber(m.Groups[3].Value) : column;
                return new Range(sheet, Math.Min(row, lastRow), Math.Min(column, lastColumn),
                    Math.Abs(lastRow - row) + 1, Math.Abs(lastColumn - column) + 1);
            }
        }

        private static int ColumnNumber(string letters)
        {
            int number = 0;
            foreach (char c in letters.ToUpperInvariant()) number = number * 26 + c - 'A' + 1;
            return number;
        }
    }

    public class Range
    {
        private readonly int rowCount, columnCount;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            Worksheet = sheet;
            Row = row;
            Column = column;
            rowCount = rows;
            columnCount = columns;
        }

        public Worksheet Worksheet { get; }

        public int Row { get; }

        public int Column { get; }

        public Counter Rows => new Counter(rowCount);

        public Counter Columns => new Counter(columnCount);

        public int Count => rowCount * columnCount;

        /// <summary>The address of the top-left cell, such as A1.</summary>
        public string Address
        {
            get
            {
                // Gives the top-left cell without dollar signs, whereas Excel's default is
                // absolute and covers the whole range, such as $A$1:$C$4.
                string letters = "";
                for (int c = Column; c > 0; c = (c - 1) / 26) letters = (char)('A' + (c - 1) % 26) + letters;
                return letters + Row;
            }
        }

        /// <summary>Left and top of the cell in points: columns of 48 and rows of 15.</summary>
        public double Left => (Column - 1) * 48.0;

        public double Top => (Row - 1) * 15.0;

        private Cell First => Worksheet.Cell(Row, Column);

        /// <summary>Cells[row, column] relative to this range; a Range assigned copies its value.</summary>
        public object this[object row, object column]
        {
            get => new Range(Worksheet, Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1, 1, 1);
            set => ((Range)this[row, column]).Value = value is Range source ? source.Value : value;
        }

        public Range Cells => this;

        public object Value
        {
            // Only the top-left cell is read and written, whereas Excel returns an array for a
            // multi-cell range and fills every cell on assignment.
            get => First.Value;
            set
            {
                First.Value = value;
                First.Formula = null;
                Worksheet.Parent.OnChanged();
            }
        }

        public void set_Value(object RangeValueDataType, object value) => Value = value;

        /// <summary>The displayed text.</summary>
        public object Text => First.Value is bool b ? (b ? "ИСТИНА" : "ЛОЖЬ") : Convert.ToString(First.Value, CultureInfo.CurrentCulture) ?? "";

        public object Formula
        {
            get => First.Formula ?? Convert.ToString(First.Value, CultureInfo.CurrentCulture) ?? "";
            set
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (text != null && text.StartsWith("="))
                {
                    // The result is computed once here and is not recalculated when cells it
                    // refers to change, as Excel would.
                    First.Value = Worksheet.Parent.Application.Compute(text, Worksheet);
                    First.Formula = text;
                    Worksheet.Parent.OnChanged();
                }
                else
                {
                    Value = value;
                }
            }
        }

        public Interior Interior => new Interior(First, Worksheet.Parent);

        /// <summary>Copies the displayed text of the range to the clipboard.</summary>
        public object Copy()
        {
            // Only plain text goes to the clipboard, whereas Excel copies the cells with their
            // formats.
            Clipboard.SetText((string)Text);
            return true;
        }
    }

    public class Counter
    {
        internal Counter(int count) => Count = count;

        public int Count { get; }
    }

    public class Interior
    {
        private readonly Cell cell;
        private readonly Workbook workbook;

        internal Interior(Cell cell, Workbook workbook)
        {
            this.cell = cell;
            this.workbook = workbook;
        }

        /// <summary>An OLE colour, as ColorTranslator.ToOle gives.</summary>
        public object Color
        {
            get => cell.Color;
            set
            {
                cell.Color = value;
                workbook.OnChanged();
            }
        }
    }
}
