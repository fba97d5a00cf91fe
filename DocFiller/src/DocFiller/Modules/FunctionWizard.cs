/*
 * Builds a formula that calls one of the add-in's worksheet functions and writes it into the
 * active cell, so Excel computes the result itself. Each public method passes a fixed function
 * name and its arguments, in order, to Insert. Insert turns each argument into formula text.
 */
using System.Globalization;
using System.Linq;

namespace DocFiller.Modules
{
    /// <summary>
    /// Вставляет формулы надстройки в активную ячейку
    /// </summary>
    public class FunctionWizard
    {
        public void InsertMoneyInWords(string amount, string currency, int caseNumber, bool amountShow,
            bool fractionInWords, bool showEmptyFraction, bool braceShow, bool uppercase)
            => Insert("MoneyInWords", amount, currency, caseNumber, amountShow, fractionInWords, showEmptyFraction, braceShow, uppercase);

        public void InsertThingInWords(string number, string type, int caseNumber, bool amountShow, bool braceShow, bool uppercase)
            => Insert("ThingInWords", number, type, caseNumber, amountShow, braceShow, uppercase);

        public void InsertThingInWordsCustom(string number, string one, string two, string five, int gender,
            int caseNumber, bool amountShow, bool braceShow, bool uppercase)
            => Insert("ThingInWordsCustom", number, one, two, five, gender, caseNumber, amountShow, braceShow, uppercase);

        public void WizardAnswerFromAI(string content, string systemContent)
            => Insert("GetAnswerFromAI", content, systemContent);

        /// <summary>
        /// =Name("text",1,TRUE) в активную ячейку; Excel вычисляет её через UDF
        /// </summary>
        private static void Insert(string name, params object[] arguments)
        {
            // Strings are quoted, with inner quotes doubled, so a"b becomes "a""b". Bools become
            // TRUE or FALSE. Numbers use the invariant culture, so 1.5 is never written as 1,5.
            string list = string.Join(",", arguments.Select(a =>
                a is string text ? "\"" + text.Replace("\"", "\"\"") + "\""
                : a is bool flag ? (flag ? "TRUE" : "FALSE")
                : System.Convert.ToString(a, CultureInfo.InvariantCulture)));
            // This replaces whatever the active cell held. For example,
            // ThingInWords("5","дни",1,true,true,false) writes
            // =ThingInWords("5","дни",1,TRUE,TRUE,FALSE).
            Globals.ThisAddIn.Application.ActiveCell.Formula = $"={name}({list})";
        }
    }
}
