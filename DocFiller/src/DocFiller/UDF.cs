/*
 * Exposes a set of COM-callable functions through IAddInUtilities, each a thin wrapper that
 * forwards its arguments to static TextFunctions, HttpFunctions or RangeFunctions helpers, or to a
 * DataFlexFunctions instance. The text, HTTP, image and INN-check calls pass through RunFunction,
 * which checks the add-in's Program before invoking the wrapped lambda. The DataFlex lookups skip
 * that check and instead build a fresh DataFlexFunctions around the API property on every call.
 * Every method returns object, so callers receive whatever the helper produces, or the check's
 * message string.
 */
using DocFiller.Model.Interfaces;
using DocFiller.Modules.Functions;
using System;
using System.Runtime.InteropServices;

namespace DocFiller
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach only the
    /// members declared on IAddInUtilities; a public method added here but not to that interface is
    /// not visible through COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class UDF : IAddInUtilities
    {
        /// <summary>
        /// Expression-bodied, so it is re-read on each access and every DataFlex call uses the
        /// FlexAPI that Program holds at that moment rather than a cached instance.
        /// </summary>
        MS.DataFlexWrapper.DataFlexAPI API => Globals.ThisAddIn.Program.FlexAPI;

        /// <summary>
        /// Optional defaults fill in arguments a caller omits; all eight values are forwarded to
        /// the helper unchanged and in the same order.
        /// </summary>
        public object MoneyInWords(
            string amount,
            string currency = "RUR",
            int caseNumber = 1,
            bool amountShow = true,
            bool fractionInWords = false,
            bool showEmptyFraction = false,
            bool braceShow = true,
            bool uppercase = true)
            => RunFunction(() => MS.Functions.TextFunctions.MoneyInWords(amount, currency, caseNumber, amountShow,
                fractionInWords, showEmptyFraction, braceShow, uppercase));

        public object ThingInWords(
            string number,
            string type,
            int caseNumber = 1,
            bool amountShow = true,
            bool braceShow = true,
            bool uppercase = true)
            => RunFunction(() => MS.Functions.TextFunctions.ThingInWords(number, type, caseNumber,
                amountShow, braceShow, uppercase));

        public object ThingInWordsCustom(
            string number,
            string one = "",
            string two = "",
            string five = "",
            int gender = 1,
            int caseNumber = 1,
            bool amountShow = true,
            bool braceShow = true,
            bool uppercase = true)
            => RunFunction(() => MS.Functions.TextFunctions.ThingInWordsCustom(number, one, two, five,
                gender, caseNumber, amountShow, braceShow, uppercase));

        /// <summary>
        /// The declension and name-part functions use HttpFunctions, while FormatFIO uses
        /// TextFunctions; all of them go through the RunFunction check.
        /// </summary>
        public object DeclensionFIO(string fio, int caseNumber)
            => RunFunction(() => MS.Functions.HttpFunctions.DeclensionFIO(fio, caseNumber));

        public object DeclensionPhrase(string words, int caseNumber)
            => RunFunction(() => MS.Functions.HttpFunctions.DeclensionPhrase(words, caseNumber));

        public object GetName(string fio)
            => RunFunction(() => MS.Functions.HttpFunctions.GetName(fio));

        public object GetSurname(string fio)
            => RunFunction(() => MS.Functions.HttpFunctions.GetSurname(fio));

        public object GetPatronymic(string fio)
            => RunFunction(() => MS.Functions.HttpFunctions.GetPatronymic(fio));

        public object GetGender(string fio)
            => RunFunction(() => MS.Functions.HttpFunctions.GetGender(fio));

        public object FormatFIO(string fio, string pattern)
            => RunFunction(() => MS.Functions.TextFunctions.FormatFIO(fio, pattern));

        /// <summary>
        /// The Range object is handed straight to RangeFunctions with no conversion.
        /// </summary>
        public object InsertImage(string sourse, Microsoft.Office.Interop.Excel.Range range)
            => RunFunction(() => RangeFunctions.InsertImage(sourse, range));

        /// <summary>
        /// Unlike the functions above, the DataFlex lookups are not wrapped in RunFunction, so the
        /// zero-hash check does not apply to them; each call constructs a new DataFlexFunctions
        /// over the current API.
        /// </summary>
        public object OrganizationByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).OrganizationByINN(INN);

        public object FullNameByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).FullNameByINN(INN);

        public object ShortNameByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).ShortNameByINN(INN);

        public object KPPByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).KPPByINN(INN);

        public object OGRNByINN(string INN, int typeOfOutput = 0)
            => new MS.Functions.DataFlexFunctions(API).OGRNByINN(INN, typeOfOutput);

        public object AddressByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).AddressByINN(INN);

        public object ManagerByINN(string INN, int typeOfOutput = 0)
            => new MS.Functions.DataFlexFunctions(API).ManagerByINN(INN, typeOfOutput);

        public object OKVEDByINN(string INN)
            => new MS.Functions.DataFlexFunctions(API).OKVEDByINN(INN);

        /// <summary>
        /// Validation runs locally through TextFunctions.IsValidINN rather than the DataFlex API,
        /// so it is subject to the RunFunction check.
        /// </summary>
        public object CheckINN(string INN)
            => RunFunction(() => MS.Functions.TextFunctions.IsValidINN(INN));

        public object GetBank(string bik)
            => new MS.Functions.DataFlexFunctions(API).GetBank(bik);

        public object GetBankPaymentName(string bik)
            => new MS.Functions.DataFlexFunctions(API).GetBankPaymentName(bik);

        public object GetBankCorrespondentAccount(string bik)
            => new MS.Functions.DataFlexFunctions(API).GetBankCorrespondentAccount(bik);

        public object GetAnswerFromAI(string content, string systemContent = "")
            => new MS.Functions.DataFlexFunctions(API).GetAnswerFromAI(content, systemContent);

        /// <summary>
        /// Taking the work as a lambda captures the arguments without running anything, so when the
        /// check fails no helper is called at all.
        /// </summary>
        object RunFunction(Func<object> func)
        {
            // A hash code of zero returns the fixed message string in place of a result; any other
            // value lets the call proceed. Exceptions thrown by func are not caught here and
            // propagate to the caller.
            if (Globals.ThisAddIn.Program.GetHashCode() == 0)
                return "требуется активация";
            return func.Invoke();
        }
    }
}
