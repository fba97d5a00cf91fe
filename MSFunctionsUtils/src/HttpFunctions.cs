using MS.Functions.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace MS.Functions
{
  /// <summary>
  /// Склонение ФИО и фраз, части ФИО и пол через веб-сервис склонения
  /// (GET {адрес}/russian/declension?s=...&amp;format=json).
  /// </summary>
  public static class HttpFunctions
  {
    /// <summary>
    /// Адрес веб-сервиса склонения; надстройка задаёт его из своих настроек.
    /// </summary>
    public static string DeclensionAddress { get; set; } = "http://127.0.0.1:5055";

    /// <summary>
    /// Ключи ответа для падежей 2..6: родительный, дательный, винительный, творительный, предложный.
    /// </summary>
    private static readonly string[] CaseKeys = { "Р", "Д", "В", "Т", "П" };

    /// <summary>
    /// One instance for all calls: HttpUtility holds its own HttpClient, which is meant to be reused.
    /// </summary>
    private static readonly HttpUtility Http = new HttpUtility();

    /// <summary>
    /// Склонение ФИО
    /// </summary>
    /// <param name="caseNumber">Номер падежа (1 - именительный, как есть; 2..6 - Р, Д, В, Т, П)</param>
    /// <returns>ФИО в указанном падеже</returns>
    public static string DeclensionFIO(string fio, int caseNumber) => Decline(fio, caseNumber);

    /// <summary>
    /// Склонение фразы
    /// </summary>
    /// <param name="caseNumber">Номер падежа (1 - именительный, как есть; 2..6 - Р, Д, В, Т, П)</param>
    /// <returns>Фраза в указанном падеже</returns>
    public static string DeclensionPhrase(string words, int caseNumber) => Decline(words, caseNumber);

    /// <summary>Фамилия из ФИО</summary>
    public static string GetSurname(string fio) => (string)Ask(fio)["ФИО"]?["Ф"];

    /// <summary>Имя из ФИО</summary>
    public static string GetName(string fio) => (string)Ask(fio)["ФИО"]?["И"];

    /// <summary>Отчество из ФИО</summary>
    public static string GetPatronymic(string fio) => (string)Ask(fio)["ФИО"]?["О"];

    /// <summary>Пол по ФИО</summary>
    /// <returns>true - муж | false - жен</returns>
    public static bool GetGender(string fio) => (string)Ask(fio)["род"] == "Мужской";

    private static string Decline(string text, int caseNumber)
    {
      if (caseNumber < 1 || caseNumber > 6)
        throw new ArgumentException("Номер падежа должен быть от 1 до 6", nameof(caseNumber));
      return caseNumber == 1 ? text : (string)Ask(text)[CaseKeys[caseNumber - 2]];
    }

    /// <summary>
    /// Asks the service; a failed status raises HttpUtility's HttpRequestException as it is.
    /// Task.Run keeps HttpUtility's awaits off the caller's synchronization context, so a call from
    /// a WinForms UI thread does not deadlock.
    /// </summary>
    private static JObject Ask(string text)
    {
      var uri = $"{DeclensionAddress.TrimEnd('/')}/russian/declension?s={Uri.EscapeDataString(text ?? string.Empty)}&format=json";
      return JObject.Parse(Task.Run(() => Http.GetResponse(uri)).GetAwaiter().GetResult());
    }
  }
}
