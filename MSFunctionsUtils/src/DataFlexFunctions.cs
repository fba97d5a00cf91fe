using MS.DataFlexWrapper;
using MS.DataFlexWrapper.Clients;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MS.Functions
{
  /// <summary>
  /// Функции DataFlex API для ячеек: организация по ИНН, банк по БИК, ответ ИИ.
  /// Ошибка API (ApiException) возвращается текстом: сообщением сервера.
  /// </summary>
  public class DataFlexFunctions
  {
    private const string EntrepreneurPost = "Индивидуальный предприниматель";
    private readonly DataFlexAPI _api;

    public DataFlexFunctions(DataFlexAPI api)
    {
      _api = api;
    }

    /// <summary>Организация по ИНН</summary>
    public object OrganizationByINN(string INN) => Organization(INN, o => o.Value);

    /// <summary>Полное наименование организации/ФИО ИП по ИНН</summary>
    public object FullNameByINN(string INN) => Organization(INN, o => o.Name?.FullWithOpf);

    /// <summary>Сокращенное наименование организации/ФИО ИП по ИНН</summary>
    public object ShortNameByINN(string INN) => Organization(INN, o => o.Name?.ShortWithOpf);

    /// <summary>КПП по ИНН (у ИП пусто)</summary>
    public object KPPByINN(string INN) => Organization(INN, o => o.KPP);

    /// <summary>ОГРН/ОГРНИП по ИНН</summary>
    /// <param name="typeOfOutput">
    /// 0, 1 - ОГРН/ОГРНИП;
    /// 2 - только ОГРНИП для ИП (для юр. лица - сообщение);
    /// 3 - только ОГРН для юр. лиц (для ИП - сообщение);
    /// 4 - только для юр. лиц (пустая ячейка для ИП);
    /// 5 - только для ИП (пустая ячейка для юр. лица)
    /// </param>
    public object OGRNByINN(string INN, int typeOfOutput) => Organization(INN, o =>
    {
      switch (typeOfOutput)
      {
        case 0: case 1: return o.OGRN;
        case 2: return o.IsIndividual ? o.OGRN : "Не является ИП";
        case 3: return o.IsIndividual ? "Не является юр. лицом" : o.OGRN;
        case 4: return o.IsIndividual ? string.Empty : o.OGRN;
        case 5: return o.IsIndividual ? o.OGRN : string.Empty;
        default: return UnknownOutput(typeOfOutput);
      }
    });

    /// <summary>Адрес по ИНН</summary>
    public object AddressByINN(string INN) => Organization(INN, o => o.Address?.Value);

    /// <summary>ФИО/должность руководителя по ИНН; ИП - сам себе руководитель</summary>
    /// <param name="typeOfOutput">0, 1 - "ФИО - должность"; 2 - ФИО; 3 - должность</param>
    public object ManagerByINN(string INN, int typeOfOutput) => Organization(INN, o =>
    {
      var fio = o.IsIndividual
        ? string.Join(" ", new[] { o.Fio?.Surname, o.Fio?.Name, o.Fio?.Patronymic }.Where(s => !string.IsNullOrEmpty(s)))
        : o.Management?.Name ?? string.Empty;
      var post = o.IsIndividual ? EntrepreneurPost : o.Management?.Post ?? string.Empty;
      switch (typeOfOutput)
      {
        case 0: case 1: return fio.Length > 0 && post.Length > 0 ? $"{fio} - {post}" : fio + post;
        case 2: return fio;
        case 3: return post;
        default: return UnknownOutput(typeOfOutput);
      }
    });

    /// <summary>Основной код ОКВЭД по ИНН</summary>
    public object OKVEDByINN(string INN) => Organization(INN, o => o.OKVED);

    /// <summary>Банк по БИК</summary>
    public object GetBank(string bik) => Bank(bik, b => b.Value);

    /// <summary>Название банка для платежей</summary>
    public object GetBankPaymentName(string bik) => Bank(bik, b => b.Name?.Payment);

    /// <summary>Корреспондентский счет</summary>
    public object GetBankCorrespondentAccount(string bik) => Bank(bik, b => b.CorrespondentAccount);

    /// <summary>Первый ответ ИИ на запрос с системными указаниями</summary>
    public object GetAnswerFromAI(string content, string systemContent = "")
      => Call(() => _api.AI.CompletionsAsync(new GetCompletionQuery { Content = content, SystemContent = systemContent }),
        answers => answers?.FirstOrDefault()?.Answer);

    private object Organization(string inn, Func<OrganizationModel, string> select)
      => Call(() => _api.Organizations.GetByINNAsync(inn), select);

    private object Bank(string bik, Func<BankModel, string> select)
      => Call(() => _api.Banks.GetByBIKAsync(bik), select);

    private static string UnknownOutput(int typeOfOutput) => $"Неизвестный вид вывода: {typeOfOutput}";

    /// <summary>
    /// Blocks on the request (the wrapper resumes off the caller's context, so a UI thread does not
    /// deadlock) and returns the selected text, or the ApiException's message.
    /// </summary>
    private static object Call<T>(Func<Task<T>> request, Func<T, string> select)
    {
      try
      {
        return select(request().GetAwaiter().GetResult()) ?? string.Empty;
      }
      catch (ApiException ex)
      {
        return ex.Message;
      }
    }
  }
}
