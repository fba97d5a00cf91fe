// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel): one application with one
// workbook held in memory. Formulas =Name(arguments) are computed by calling the method of that name
// on the registered automation add-in (a UDF instance).
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// There is always exactly one workbook, so ActiveWorkbook is never null here, whereas
        /// Excel gives null when no workbook is open.
        /// </summary>
        public Application()
        {
            ActiveWorkbook = new Workbook(this);
            ActiveCell = ActiveWorkbook.ActiveSheet.Range["A1"];
        }

        public Workbook ActiveWorkbook { get; }

        /// <summary>The selected cell; the host's window sets it.</summary>
        public Range ActiveCell { get; set; }

        /// <summary>The host's window; null until it is shown.</summary>
        public Window ActiveWindow { get; set; }

        public int Hwnd => ActiveWindow?.Hwnd ?? 0;

        /// <summary>Application.Range[address] on the active sheet.</summary>
        public RangeIndexer Range => ActiveWorkbook.ActiveSheet.Range;

        public FileDialogs FileDialog { get; } = new FileDialogs();

        /// <summary>The automation add-in whose public methods formulas call.</summary>
        public object AutomationAddIn { get; set; }

        private static readonly Regex Call = new Regex(@"^=\s*([A-Za-z_]\w*)\s*\((.*)\)\s*$", RegexOptions.Singleline);
        private static readonly Regex Argument = new Regex(@"\G\s*(""(?:[^""]|"""")*""|[^,]*?)\s*(,|$)", RegexOptions.Singleline);

        /// <summary>Computes =Name(arguments) through the automation add-in; #VALUE! when it fails.</summary>
        internal object Compute(string formula, Worksheet sheet)
        {
            // Only a formula that is one call to an automation add-in method is computed; Excel's
            // own functions, operators and nested calls give #NAME? or #VALUE! here.
            try
            {
                Match call = Call.Match(formula);
                MethodInfo method = AutomationAddIn?.GetType().GetMethods()
                    .FirstOrDefault(m => string.Equals(m.Name, call.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                if (!call.Success || method == null)
                {
                    return "#NAME?";
                }
                var texts = new List<string>();
                string list = call.Groups[2].Value;
                for (Match m = Argument.Match(list); m.Success && m.Index < list.Length; m = m.NextMatch())
                {
                    texts.Add(m.Groups[1].Value);
                    if (m.Groups[2].Value.Length == 0) break;
                }
                ParameterInfo[] parameters = method.GetParameters();
                var values = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    values[i] = i < texts.Count && texts[i].Length > 0
                        ? Parse(texts[i], parameters[i].ParameterType, sheet)
                        : parameters[i].HasDefaultValue ? parameters[i].DefaultValue : throw new ArgumentException(parameters[i].Name);
                }
                return method.Invoke(AutomationAddIn, values);
            }
            catch (Exception)
            {
                return "#VALUE!";
            }
        }

        private static object Parse(string text, Type type, Worksheet sheet)
        {
            object value;
            if (text.StartsWith("\""))
            {
                value = text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
            }
            else if (text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || text.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
            {
                value = text.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
            }
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                value = number;
            }
            else
            {
                Range range = sheet.Range[text.Replace("$", "")];
                if (type == typeof(Range)) return range;
                value = range.Value;
            }
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            return type == typeof(object) || type.IsInstanceOfType(value)
                ? value
                : Convert.ChangeType(value is bool b && type == typeof(string) ? (b ? "TRUE" : "FALSE") : value, type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Application.FileDialog[type]: here the folder picker.</summary>
    public class FileDialogs
    {
        /// <summary>
        /// The type is ignored and a new folder picker comes back every time, whereas Excel returns
        /// the dialog of the requested type.
        /// </summary>
        public FileDialog this[MsoFileDialogType type] => new FolderPickerDialog();
    }

    public class Window
    {
        public Window(int hwnd) => Hwnd = hwnd;

        public int Hwnd { get; }
    }
}
