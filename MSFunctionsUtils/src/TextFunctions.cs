using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MS.Functions
{
    /// <summary>
    /// Суммы и количества прописью, формат ФИО и проверка ИНН.
    /// Падеж везде задаётся числом от 1 до 6: именительный, родительный, дательный,
    /// винительный, творительный, предложный. Род: 1 мужской, 2 женский, 0 средний.
    /// </summary>
    public static class TextFunctions
    {
        const int Neuter = 0, Masculine = 1, Feminine = 2;

        /// <summary>
        /// Слово в шести падежах единственного и множественного числа. Paucal - форма после
        /// 2, 3, 4 в именительном и винительном падеже (два рубля, два рабочих дня).
        /// </summary>
        sealed class Word
        {
            public readonly int Gender;
            public readonly string[] Sg, Pl;
            public readonly string Paucal;

            public Word(int gender, string sg, string pl, string paucal = null)
            {
                Gender = gender;
                Sg = sg.Split(',');
                Pl = pl.Split(',');
                Paucal = paucal ?? Sg[1];
            }

            /// <summary>Форма слова после числа n в падеже c (0..5).</summary>
            public string After(long n, int c)
            {
                // После "ноль", "тысяча", "миллион" - всегда родительный множественного.
                if (n % 1000 == 0) return Pl[1];
                int count = Count(n);
                return count == 1 ? Sg[c] : c != 0 && c != 3 ? Pl[c] : count == 2 ? Paucal : Pl[1];
            }
        }

        /// <summary>Какую форму берёт счёт: 1 (1, 21, 101), 2 (2-4, 22-24) или 5 (0, 5-20, 111-114).</summary>
        static int Count(long n)
        {
            long t = n % 100, u = n % 10;
            return u == 1 && t != 11 ? 1 : u >= 2 && u <= 4 && (t < 12 || t > 14) ? 2 : 5;
        }

        static readonly Word Cent = new Word(Masculine, "цент,цента,центу,цент,центом,центе", "центы,центов,центам,центы,центами,центах");

        /// <summary>Валюта: целая часть и дробная.</summary>
        static readonly Dictionary<string, Word[]> Currencies = new Dictionary<string, Word[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["RUR"] = new[] { new Word(Masculine, "рубль,рубля,рублю,рубль,рублём,рубле", "рубли,рублей,рублям,рубли,рублями,рублях"),
                new Word(Feminine, "копейка,копейки,копейке,копейку,копейкой,копейке", "копейки,копеек,копейкам,копейки,копейками,копейках") },
            ["USD"] = new[] { new Word(Masculine, "доллар,доллара,доллару,доллар,долларом,долларе", "доллары,долларов,долларам,доллары,долларами,долларах"), Cent },
            ["EUR"] = new[] { new Word(Masculine, "евро,евро,евро,евро,евро,евро", "евро,евро,евро,евро,евро,евро"), Cent },
        };

        /// <summary>Единицы из списка окна "Вещи прописью".</summary>
        static readonly Dictionary<string, Word> Units = new Dictionary<string, Word>(StringComparer.OrdinalIgnoreCase)
        {
            ["дни"] = new Word(Masculine, "день,дня,дню,день,днём,дне", "дни,дней,дням,дни,днями,днях"),
            ["рабочие дни"] = new Word(Masculine,
                "рабочий день,рабочего дня,рабочему дню,рабочий день,рабочим днём,рабочем дне",
                "рабочие дни,рабочих дней,рабочим дням,рабочие дни,рабочими днями,рабочих днях", "рабочих дня"),
            ["календарные дни"] = new Word(Masculine,
                "календарный день,календарного дня,календарному дню,календарный день,календарным днём,календарном дне",
                "календарные дни,календарных дней,календарным дням,календарные дни,календарными днями,календарных днях", "календарных дня"),
            ["штуки"] = new Word(Feminine, "штука,штуки,штуке,штуку,штукой,штуке", "штуки,штук,штукам,штуки,штуками,штуках"),
        };

        /// <summary>Тысяча, миллион, миллиард: слова разрядов начиная с тысяч.</summary>
        static readonly Word[] Scales =
        {
            new Word(Feminine, "тысяча,тысячи,тысяче,тысячу,тысячей,тысяче", "тысячи,тысяч,тысячам,тысячи,тысячами,тысячах"),
            new Word(Masculine, "миллион,миллиона,миллиону,миллион,миллионом,миллионе", "миллионы,миллионов,миллионам,миллионы,миллионами,миллионах"),
            new Word(Masculine, "миллиард,миллиарда,миллиарду,миллиард,миллиардом,миллиарде", "миллиарды,миллиардов,миллиардам,миллиарды,миллиардами,миллиардах"),
        };

        // Числительные в шести падежах. Слово без запятых склоняется как "пять": пяти, пятью.
        static readonly string[][] Ones = Forms(
            "ноль,ноля,нолю,ноль,нолём,ноле", "один,одного,одному,один,одним,одном", "два,двух,двум,два,двумя,двух",
            "три,трёх,трём,три,тремя,трёх", "четыре,четырёх,четырём,четыре,четырьмя,четырёх", "пять", "шесть", "семь",
            "восемь,восьми,восьми,восемь,восемью,восьми", "девять", "десять", "одиннадцать", "двенадцать", "тринадцать",
            "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать");

        static readonly string[][] Tens = Forms(null, null, "двадцать", "тридцать", "сорок,сорока,сорока,сорок,сорока,сорока",
            "пятьдесят,пятидесяти,пятидесяти,пятьдесят,пятьюдесятью,пятидесяти",
            "шестьдесят,шестидесяти,шестидесяти,шестьдесят,шестьюдесятью,шестидесяти",
            "семьдесят,семидесяти,семидесяти,семьдесят,семьюдесятью,семидесяти",
            "восемьдесят,восьмидесяти,восьмидесяти,восемьдесят,восемьюдесятью,восьмидесяти",
            "девяносто,девяноста,девяноста,девяносто,девяноста,девяноста");

        // Сотни от 200: "двести", дальше падежи числа единиц и "сот", "стам", "стами", "стах": двухсот, двумстам.
        static readonly string[][] Hundreds = new[] { null, "сто,ста,ста,сто,ста,ста".Split(',') }
            .Concat("двести,триста,четыреста,пятьсот,шестьсот,семьсот,восемьсот,девятьсот".Split(',').Select((nom, i) =>
            {
                var u = Ones[i + 2];
                return new[] { nom, u[1] + "сот", u[2] + "стам", nom, u[4] + "стами", u[5] + "стах" };
            })).ToArray();

        static readonly string[] OneFeminine = "одна,одной,одной,одну,одной,одной".Split(',');
        static readonly string[] OneNeuter = "одно,одного,одному,одно,одним,одном".Split(',');
        static readonly string[] TwoFeminine = "две,двух,двум,две,двумя,двух".Split(',');

        static string[][] Forms(params string[] items) => items.Select(s =>
            s == null ? null
            : s.Contains(',') ? s.Split(',')
            : new[] { s, s.TrimEnd('ь') + "и", s.TrimEnd('ь') + "и", s, s.TrimEnd('ь') + "ью", s.TrimEnd('ь') + "и" }).ToArray();

        /// <summary>
        /// Сумма прописью: "1 234 (Одна тысяча двести тридцать четыре) рубля 56 копеек".
        /// amount - текст, дробная часть после "," или "."; currency - RUR, USD или EUR;
        /// amountShow - сначала цифры; fractionInWords - копейки тоже словами;
        /// showEmptyFraction - "00 копеек" при пустой дробной части; braceShow - слова в скобках;
        /// uppercase - первая буква слов заглавная.
        /// </summary>
        public static string MoneyInWords(string amount, string currency, int caseNumber, bool amountShow,
            bool fractionInWords, bool showEmptyFraction, bool braceShow, bool uppercase)
        {
            int c = CaseIndex(caseNumber);
            if (currency == null || !Currencies.TryGetValue(currency.Trim(), out var words))
                throw new ArgumentException($"Неизвестная валюта \"{currency}\"");
            decimal value = Math.Round(ParseNumber(amount), 2, MidpointRounding.AwayFromZero);
            long whole = (long)decimal.Truncate(value);
            int fraction = (int)((value - whole) * 100);

            string text = Layout(Digits(whole), Capitalize(Numeral(whole, words[0].Gender, c), uppercase), amountShow, braceShow)
                + " " + words[0].After(whole, c);
            if (fraction == 0 && !showEmptyFraction) return text;
            string digits = fraction.ToString("00");
            string fractionText = fractionInWords ? Layout(digits, Numeral(fraction, words[1].Gender, c), amountShow, braceShow) : digits;
            return text + " " + fractionText + " " + words[1].After(fraction, c);
        }

        /// <summary>
        /// Количество прописью в единицах из списка: "5 (Пять) рабочих дней".
        /// </summary>
        /// <param name="type">"дни", "рабочие дни", "календарные дни" или "штуки"</param>
        public static string ThingInWords(string number, string type, int caseNumber, bool amountShow, bool braceShow, bool uppercase)
        {
            int c = CaseIndex(caseNumber);
            if (type == null || !Units.TryGetValue(type.Trim(), out var unit))
                throw new ArgumentException($"Неизвестная единица \"{type}\"");
            long n = ParseWhole(number);
            return Layout(Digits(n), Capitalize(Numeral(n, unit.Gender, c), uppercase), amountShow, braceShow) + " " + unit.After(n, c);
        }

        /// <summary>
        /// Количество прописью со своими словами: числительное в роде gender и падеже, за ним
        /// слово one, two или five по правилу счёта (см. Count).
        /// </summary>
        /// <param name="gender">1 мужской, 2 женский, 0 средний</param>
        public static string ThingInWordsCustom(string number, string one, string two, string five, int gender,
            int caseNumber, bool amountShow, bool braceShow, bool uppercase)
        {
            int c = CaseIndex(caseNumber);
            if (gender != Neuter && gender != Masculine && gender != Feminine)
                throw new ArgumentException("Род должен быть 1 (мужской), 2 (женский) или 0 (средний)");
            long n = ParseWhole(number);
            string word = Count(n) switch { 1 => one, 2 => two, _ => five };
            return (Layout(Digits(n), Capitalize(Numeral(n, gender, c), uppercase), amountShow, braceShow) + " " + word).TrimEnd();
        }

        /// <summary>
        /// ФИО по шаблону: "Фамилия-И.О" - "Иванов И.И", "Фамилия-И.О." - "Иванов И.И.",
        /// "Ф.И.О-Фамилия" - "И.И. Иванов". Лишние пробелы не учитываются.
        /// </summary>
        public static string FormatFIO(string fio, string pattern)
        {
            var parts = (fio ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            var initials = parts.Skip(1).Take(2).Select(p => char.ToUpper(p[0]).ToString()).ToArray();
            switch ((pattern ?? "").Trim())
            {
                case "Фамилия-И.О":
                    return (parts[0] + " " + string.Join(".", initials)).Trim();
                case "Фамилия-И.О.":
                    return (parts[0] + " " + string.Concat(initials.Select(i => i + "."))).Trim();
                case "Ф.И.О-Фамилия":
                    return (string.Concat(initials.Select(i => i + ".")) + " " + parts[0]).Trim();
                default:
                    throw new ArgumentException($"Неизвестный шаблон \"{pattern}\"");
            }
        }

        /// <summary>
        /// Проверка контрольных цифр ИНН: 10 цифр у организации, 12 у физического лица.
        /// </summary>
        public static bool IsValidINN(string INN)
        {
            string s = (INN ?? "").Trim();
            if (!s.All(ch => ch >= '0' && ch <= '9')) return false;
            int[] d = s.Select(ch => ch - '0').ToArray();
            if (d.Length == 10)
                return Check(d, 2, 4, 10, 3, 5, 9, 4, 6, 8) == d[9];
            if (d.Length == 12)
                return Check(d, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8) == d[10]
                    && Check(d, 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8) == d[11];
            return false;
        }

        static int Check(int[] digits, params int[] weights) => weights.Select((w, i) => w * digits[i]).Sum() % 11 % 10;

        /// <summary>Число прописью в роде gender и падеже c (0..5), до 999 миллиардов.</summary>
        static string Numeral(long n, int gender, int c)
        {
            if (n == 0) return Ones[0][c];
            var words = new List<string>();
            long divisor = 1000000000;
            for (int scale = Scales.Length; scale >= 0; scale--, divisor /= 1000)
            {
                int group = (int)(n / divisor % 1000);
                if (group == 0) continue;
                var scaleWord = scale > 0 ? Scales[scale - 1] : null;
                words.AddRange(Group(group, scaleWord?.Gender ?? gender, c));
                if (scaleWord != null) words.Add(scaleWord.After(group, c));
            }
            return string.Join(" ", words);
        }

        /// <summary>Число от 1 до 999 прописью.</summary>
        static IEnumerable<string> Group(int n, int gender, int c)
        {
            if (n >= 100) yield return Hundreds[n / 100][c];
            n %= 100;
            if (n >= 20) { yield return Tens[n / 10][c]; n %= 10; }
            if (n == 0) yield break;
            yield return (n == 1 && gender == Feminine ? OneFeminine
                : n == 1 && gender == Neuter ? OneNeuter
                : n == 2 && gender == Feminine ? TwoFeminine
                : Ones[n])[c];
        }

        static int CaseIndex(int caseNumber)
        {
            if (caseNumber < 1 || caseNumber > 6) throw new ArgumentException("Падеж должен быть числом от 1 до 6");
            return caseNumber - 1;
        }

        static decimal ParseNumber(string text)
        {
            string s = Regex.Replace(text ?? "", @"\s", "").Replace(',', '.');
            if (!decimal.TryParse(s, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var value))
                throw new ArgumentException($"\"{text}\" не является числом");
            // Предел 999 999 999 999,99 (с учётом округления до копеек).
            if (value >= 999999999999.995m) throw new ArgumentException("Слишком большое число");
            return value;
        }

        static long ParseWhole(string text)
        {
            decimal value = ParseNumber(text);
            if (value != decimal.Truncate(value)) throw new ArgumentException($"\"{text}\" не является целым числом");
            return (long)value;
        }

        /// <summary>Цифры и слова: слова в скобках, просто следом или одни.</summary>
        static string Layout(string digits, string words, bool amountShow, bool braceShow) =>
            !amountShow ? words : braceShow ? $"{digits} ({words})" : $"{digits} {words}";

        static string Digits(long n) => n.ToString("#,0", new NumberFormatInfo { NumberGroupSeparator = " " });

        static string Capitalize(string s, bool uppercase) => uppercase ? char.ToUpper(s[0]) + s.Substring(1) : s;
    }
}
