/*
 * Checks the organization, bank and AI lookups against a running DataFlex API service. Most tests
 * call a DataFlexFunctions built here on that service, while the Organization, Bank and AI tests
 * go through the UDF object of a started host. The expected values are what the service holds for
 * the three identifiers below: a legal entity, an individual entrepreneur and a bank.
 */
using MS.DataFlexWrapper;
using MS.Functions;
using System;
using Xunit;

namespace DocFiller.Tests
{
    /// <summary>
    /// DataFlexFunctions (and the lookups through UDF) against the running DataFlex API stand-in; INNs and BIKs from stubs/services/data.json.
    /// </summary>
    public class DataFlexFunctionsTests
    {
        const string Legal = "7709123453", Individual = "772812345609", Bik = "040999101";

        /// <summary>
        /// One instance is shared by all tests; DOCFILLER_SERVICES overrides the local default
        /// address.
        /// </summary>
        static readonly DataFlexAPI Api = new DataFlexAPI(
            Environment.GetEnvironmentVariable("DOCFILLER_SERVICES") ?? "http://127.0.0.1:5055");

        readonly DataFlexFunctions functions = new DataFlexFunctions(Api);

        [Fact]
        public void Organization_FieldsByINN()
        {
            var udf = UdfInHost();
            Assert.Equal("ООО «Ромашка»", udf.OrganizationByINN(Legal));
            Assert.Equal("ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ «РОМАШКА»", udf.FullNameByINN(Legal));
            Assert.Equal("ИП Сидоров Пётр Николаевич", udf.ShortNameByINN(Individual));
            Assert.Equal("770901001", udf.KPPByINN(Legal));
            Assert.Equal("г Москва, ул Вымышленная, д 1, офис 101", udf.AddressByINN(Legal));
            Assert.Equal("62.01", udf.OKVEDByINN(Legal));
        }

        /// <summary>
        /// typeOfOutput picks the result. 0 gives the OGRN for either kind and 1 an entrepreneur's
        /// OGRN. 2 gives it only for an entrepreneur and 3 only for a legal entity, with a message
        /// otherwise. 4 and 5 match 3 and 2 but give an empty string instead of the message.
        /// </summary>
        [Theory]
        [InlineData(Legal, 0, "1027709123452")]
        [InlineData(Individual, 1, "318770000123457")]
        [InlineData(Individual, 2, "318770000123457")]
        [InlineData(Legal, 2, "Не является ИП")]
        [InlineData(Legal, 3, "1027709123452")]
        [InlineData(Individual, 3, "Не является юр. лицом")]
        [InlineData(Legal, 4, "1027709123452")]
        [InlineData(Individual, 4, "")]
        [InlineData(Individual, 5, "318770000123457")]
        [InlineData(Legal, 5, "")]
        public void OGRNByINN_ByTypeOfOutput(string inn, int typeOfOutput, string expected)
            => Assert.Equal(expected, functions.OGRNByINN(inn, typeOfOutput));

        /// <summary>
        /// 0 gives the name and position joined by " - ", 2 the name alone and 3 the position. 1
        /// gives an entrepreneur the same name - position form.
        /// </summary>
        [Theory]
        [InlineData(Legal, 0, "Иванов Иван Иванович - Генеральный директор")]
        [InlineData(Legal, 2, "Иванов Иван Иванович")]
        [InlineData(Legal, 3, "Генеральный директор")]
        [InlineData(Individual, 1, "Сидоров Пётр Николаевич - Индивидуальный предприниматель")]
        public void ManagerByINN_ByTypeOfOutput(string inn, int typeOfOutput, string expected)
            => Assert.Equal(expected, functions.ManagerByINN(inn, typeOfOutput));

        [Fact]
        public void Bank_FieldsByBIK()
        {
            var udf = UdfInHost();
            Assert.Equal("АО «Банк Вымышленный»", udf.GetBank(Bik));
            Assert.Equal("АО «БАНК ВЫМЫШЛЕННЫЙ» г. Москва", udf.GetBankPaymentName(Bik));
            Assert.Equal("30101810800000000101", udf.GetBankCorrespondentAccount(Bik));
        }

        [Fact]
        public void GetAnswerFromAI_GivesTheFirstAnswer()
            => Assert.Equal("Ответ на запрос «Напиши поздравление», с учётом: Кратко", UdfInHost().GetAnswerFromAI("Напиши поздравление", "Кратко"));

        /// <summary>The UDF that formulas call, in the started host (its API comes from the settings).</summary>
        private static UDF UdfInHost() => (UDF)Host.Start().Excel.AutomationAddIn;

        /// <summary>
        /// Bad input yields a message as the result, not an exception.
        /// </summary>
        [Fact]
        public void MalformedINN_GivesTheMessage() => Assert.Equal("Некорректный ИНН", functions.KPPByINN("123"));

        [Fact]
        public void UnknownBIK_GivesTheMessage() => Assert.Equal("Банк не найден", functions.GetBank("040999999"));

        /// <summary>
        /// Port 1 on loopback is taken as an address with no service behind it, and the test
        /// requires only a non-empty text result.
        /// </summary>
        [Fact]
        public void NoService_GivesATextNotAnException()
            => Assert.False(string.IsNullOrEmpty((string)new DataFlexFunctions(new DataFlexAPI("http://127.0.0.1:1")).GetBank(Bik)));
    }
}
