using System;
using MS.Functions;
using Xunit;

namespace DocFiller.Tests
{
    public class TextFunctionsTests
    {
        [Theory]
        [InlineData(1, "две тысячи триста сорок пять дней")]
        [InlineData(2, "двух тысяч трёхсот сорока пяти дней")]
        [InlineData(3, "двум тысячам трёмстам сорока пяти дням")]
        [InlineData(4, "две тысячи триста сорок пять дней")]
        [InlineData(5, "двумя тысячами тремястами сорока пятью днями")]
        [InlineData(6, "двух тысячах трёхстах сорока пяти днях")]
        public void NumeralInSixCases(int caseNumber, string expected)
            => Assert.Equal(expected, TextFunctions.ThingInWords("2345", "дни", caseNumber, false, false, false));

        [Theory]
        [InlineData("0", "RUR", 1, "0 (Ноль) рублей")]
        [InlineData("1", "RUR", 1, "1 (Один) рубль")]
        [InlineData("2", "RUR", 1, "2 (Два) рубля")]
        [InlineData("5", "RUR", 1, "5 (Пять) рублей")]
        [InlineData("11", "RUR", 1, "11 (Одиннадцать) рублей")]
        [InlineData("21", "RUR", 1, "21 (Двадцать один) рубль")]
        [InlineData("2", "RUR", 3, "2 (Двум) рублям")]
        [InlineData("11", "RUR", 3, "11 (Одиннадцати) рублям")]
        [InlineData("21", "RUR", 5, "21 (Двадцатью одним) рублём")]
        [InlineData("21", "USD", 2, "21 (Двадцати одного) доллара")]
        [InlineData("112", "EUR", 6, "112 (Ста двенадцати) евро")]
        [InlineData("1021000", "RUR", 5, "1 021 000 (Одним миллионом двадцатью одной тысячей) рублей")]
        [InlineData("3000000000", "RUR", 1, "3 000 000 000 (Три миллиарда) рублей")]
        public void MoneyAgreesWithNumber(string amount, string currency, int caseNumber, string expected)
            => Assert.Equal(expected, TextFunctions.MoneyInWords(amount, currency, caseNumber, true, false, false, true, true));

        [Theory]
        [InlineData("5", "рабочие дни", 1, "5 (Пять) рабочих дней")]
        [InlineData("3", "календарные дни", 1, "3 (Три) календарных дня")]
        [InlineData("21", "календарные дни", 1, "21 (Двадцать один) календарный день")]
        [InlineData("5", "дни", 2, "5 (Пяти) дней")]
        [InlineData("2", "штуки", 1, "2 (Две) штуки")]
        [InlineData("1", "штуки", 4, "1 (Одну) штуку")]
        [InlineData("1", "штуки", 3, "1 (Одной) штуке")]
        [InlineData("22", "штуки", 5, "22 (Двадцатью двумя) штуками")]
        public void UnitsAgreeWithNumber(string number, string type, int caseNumber, string expected)
            => Assert.Equal(expected, TextFunctions.ThingInWords(number, type, caseNumber, true, true, true));

        [Theory]
        [InlineData("1", "окно", "окна", "окон", 0, "1 (Одно) окно")]
        [InlineData("24", "окно", "окна", "окон", 0, "24 (Двадцать четыре) окна")]
        [InlineData("111", "окно", "окна", "окон", 0, "111 (Сто одиннадцать) окон")]
        [InlineData("2", "книга", "книги", "книг", 2, "2 (Две) книги")]
        [InlineData("101", "стол", "стола", "столов", 1, "101 (Сто один) стол")]
        public void CustomWordsTakeGender(string number, string one, string two, string five, int gender, string expected)
            => Assert.Equal(expected, TextFunctions.ThingInWordsCustom(number, one, two, five, gender, 1, true, true, true));

        [Theory]
        [InlineData("1234.56", true, false, false, true, true, "1 234 (Одна тысяча двести тридцать четыре) рубля 56 копеек")]
        [InlineData("1 234,56", true, true, false, true, true, "1 234 (Одна тысяча двести тридцать четыре) рубля 56 (пятьдесят шесть) копеек")]
        [InlineData("12", true, false, false, true, true, "12 (Двенадцать) рублей")]
        [InlineData("12", true, false, true, true, true, "12 (Двенадцать) рублей 00 копеек")]
        [InlineData("12.01", false, false, false, true, true, "Двенадцать рублей 01 копейка")]
        [InlineData("12.01", false, true, false, true, true, "Двенадцать рублей одна копейка")]
        [InlineData("12.02", true, false, false, false, true, "12 Двенадцать рублей 02 копейки")]
        [InlineData("12.5", true, false, false, true, false, "12 (двенадцать) рублей 50 копеек")]
        public void FractionOptions(string amount, bool amountShow, bool fractionInWords, bool showEmptyFraction,
            bool braceShow, bool uppercase, string expected)
            => Assert.Equal(expected, TextFunctions.MoneyInWords(amount, "RUR", 1, amountShow, fractionInWords,
                showEmptyFraction, braceShow, uppercase));

        [Theory]
        [InlineData("Иванов Иван Иванович", "Фамилия-И.О", "Иванов И.И")]
        [InlineData("  Иванов   Иван  Иванович ", "Фамилия-И.О.", "Иванов И.И.")]
        [InlineData("Иванов Иван Иванович", "Ф.И.О-Фамилия", "И.И. Иванов")]
        public void FormatFIO(string fio, string pattern, string expected)
            => Assert.Equal(expected, TextFunctions.FormatFIO(fio, pattern));

        [Theory]
        [InlineData("7707083893", true)]
        [InlineData("500100732259", true)]
        [InlineData("7707083894", false)]
        [InlineData("500100732258", false)]
        [InlineData("500100732269", false)]
        [InlineData("770708389", false)]
        [InlineData("77070838a3", false)]
        [InlineData("", false)]
        public void IsValidINN(string inn, bool expected)
            => Assert.Equal(expected, TextFunctions.IsValidINN(inn));

        [Theory]
        [InlineData("abc", "RUR", 1)]
        [InlineData("1", "XYZ", 1)]
        [InlineData("1", "RUR", 0)]
        [InlineData("1", "RUR", 7)]
        public void MoneyErrorsThrow(string amount, string currency, int caseNumber)
            => Assert.Throws<ArgumentException>(() => TextFunctions.MoneyInWords(amount, currency, caseNumber, true, false, false, true, true));

        [Theory]
        [InlineData("5", "недели", 1)]
        [InlineData("1.5", "дни", 1)]
        [InlineData("5", "дни", 9)]
        public void ThingErrorsThrow(string number, string type, int caseNumber)
            => Assert.Throws<ArgumentException>(() => TextFunctions.ThingInWords(number, type, caseNumber, true, true, true));
    }
}
