using System;
using System.Runtime.InteropServices;

namespace DocFiller.Model.Interfaces
{
    /// <summary>
    /// Exposed to COM so Excel can reach these members. The attribute sits above the XML summary,
    /// so that summary may not attach to the interface in generated docs. Every member returns
    /// object rather than a typed value, which lets one method hand back either a result or
    /// something else, such as text or an empty cell, through the same signature. The optional
    /// parameters follow the fixed-number-of-arguments style that COM callers see. Reordering or
    /// renaming members changes what those callers bind to.
    /// </summary>
    [ComVisible(true)]
    /// <summary>
    /// Функции - помощники
    /// </summary>
    public interface IAddInUtilities
    {
        /// <summary>
        /// Получить сумму прописью
        /// </summary>
        /// <param name="amount">Сумма числом</param>
        /// <param name="currency">Единица измерения</param>
        /// <param name="caseNumber">Номер падежа</param>
        /// <param name="amountShow">Отображать число отдельно</param>
        /// <param name="fractionInWords">Отображать половину словами</param>
        /// <param name="showEmptyFraction">Отображать ноль, если отсутствует дробная часть</param>
        /// <param name="braceShow">Отображать единицу измерения в скобках</param>
        /// <param name="uppercase">Выводить с заглавной буквы</param>
        /// <returns>Число прописью (сумма ваюта)</returns>
        object MoneyInWords(string amount, string currency = "RUR", int caseNumber = 1, bool amountShow = true, bool fractionInWords = false, bool showEmptyFraction = false, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Получить количество штук прописью
        /// </summary>
        /// <param name="number">Количество штук</param>
        /// <param name="type">Единица измерения (standard | m | w)</param>
        /// <param name="caseNumber">Падеж (от 1 до 6)</param>
        /// <param name="amountShow">Отображать число отдельно</param>
        /// <param name="braceShow">Отображать единицу измерения в скобках</param>
        /// <param name="uppercase">Выводить с заглавной буквы</param>
        /// <returns>Количество штук прописью</returns>
        object ThingInWords(string number, string type, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Получить количество штук прописью(пользовательские числительные)
        /// </summary>
        /// <param name="number">Количество штук</param>
        /// <param name="caseNumber">Падеж (от 1 до 6)</param>
        /// <param name="amountShow">Отображать число отдельно</param>
        /// <param name="braceShow">Отображать единицу измерения в скобках</param>
        /// <param name="uppercase">Выводить с заглавной буквы</param>
        /// <returns>Количество штук прописью</returns>
        object ThingInWordsCustom(string number, string one = "", string two = "", string five = "", int gender = 1, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Склонение фио
        /// </summary>
        /// <param name="fio"></param>
        /// <param name="caseNumber">Номер падежа</param>
        /// <returns>Фио в указанном падеже</returns>
        object DeclensionFIO(string fio, int caseNumber);

        /// <summary>
        /// Склонить фразу
        /// </summary>
        /// <param name="words"></param>
        /// <param name="caseNumber">Номер падежа</param>
        /// <returns>Фраза в указанном падеже</returns>
        object DeclensionPhrase(string words, int caseNumber);

        /// <summary>
        /// Имя из фио
        /// </summary>
        /// <param name="fio"></param>
        /// <returns>Имя</returns>
        object GetName(string fio);

        /// <summary>
        /// Фамилия из фио
        /// </summary>
        /// <param name="fio"></param>
        /// <returns>Фамилия</returns>
        object GetSurname(string fio);

        /// <summary>
        /// Отчество из фио
        /// </summary>
        /// <param name="fio"></param>
        /// <returns>Отчество</returns>
        object GetPatronymic(string fio);

        /// <summary>
        /// Полу по фио
        /// </summary>
        /// <param name="fio"></param>
        /// <returns>true - муж | false - жен</returns>
        object GetGender(string fio);

        /// <summary>
        /// Отформатировать ФИО
        /// </summary>
        /// <param name="fio"></param>
        /// <param name="pattern">Фамилия-И.О | Фамилия-И.О. | Ф.И.О-Фамилия</param>
        /// <returns></returns>
        object FormatFIO(string fio, string pattern);

        /// <summary>
        /// Вставка фото/печати/подписи
        /// </summary>
        /// <param name="sourse">Путь к файлу</param>
        /// <param name="range">Ячейка в которую будет вставка изображения</param>
        /// <returns>true - Успешная вставка | false - Файл не найден</returns>
        object InsertImage(string sourse, Microsoft.Office.Interop.Excel.Range range);

        #region ФНС
        /// <summary>
        /// Найти организацию по ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object OrganizationByINN(string INN);

        /// <summary>
        /// Полное наименование организации/ФИО ИП по ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object FullNameByINN(string INN);

        /// <summary>
        /// Сокращенное наименование организации/ФИО ИП по ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object ShortNameByINN(string INN);

        /// <summary>
        /// КПП по ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object KPPByINN(string INN);

        /// <summary>
        /// ОГРН/ОГРНИП по ИНН
        /// </summary>
        /// <param name="INN">ИНН организации/ФИО ИП</param>
        /// <param name="typeOfOutput">
        /// 1 - ОГРН/ОГРНИП
        /// 2 - Только ОГРНИП для ИП
        /// 3 - Только ОГРН для юр. лиц
        /// 4 - Только для юр. лиц (пустая ячейка для ИП)
        /// 5 - Только для ИП (пустая ячейка для юр. лица)
        /// </param>
        /// <returns></returns>
        object OGRNByINN(string INN, int typeOfOutput);

        /// <summary>
        /// Адрес по ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object AddressByINN(string INN);

        /// <summary>
        /// ФИО/должность руководителя компании по ИНН
        /// </summary>
        /// <param name="INN">ИНН организации/ФИО ИП</param>
        /// <param name="typeOfOutput">
        /// 1 - ФИО - должность
        /// 2 - ФИО
        /// 3 - Должность
        /// </param>
        /// <returns></returns>
        object ManagerByINN(string INN, int typeOfOutput);

        /// <summary>
        /// Основные коды ОКВЭД по ИНН
        /// </summary>
        /// <param name="INN">ИНН компании</param>
        /// <returns></returns>
        object OKVEDByINN(string INN);

        /// <summary>
        /// Проверка ИНН
        /// </summary>
        /// <param name="INN"></param>
        /// <returns></returns>
        object CheckINN(string INN);

        #endregion ФНС

        #region Банк
        /// <summary>
        /// Банк по БИК
        /// </summary>
        /// <param name="bik"></param>
        /// <returns></returns>
        object GetBank(string bik);

        /// <summary>
        /// Название банка для списка платежей
        /// </summary>
        /// <param name="bik"></param>
        /// <returns></returns>
        object GetBankPaymentName(string bik);

        /// <summary>
        /// Корреспондентский счет
        /// </summary>
        /// <param name="bik"></param>
        /// <returns></returns>
        object GetBankCorrespondentAccount(string bik);
        #endregion Банк

        /// <summary>
        /// AI by request and system content
        /// </summary>
        /// <param name="content"></param>
        /// <param name="systemContent"></param>
        /// <returns></returns>
        object GetAnswerFromAI(string content, string systemContent = "");
    }
}
