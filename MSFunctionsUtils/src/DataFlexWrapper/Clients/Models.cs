/*
 * Data shapes for DataFlex API JSON. Each JsonProperty maps a lower-case or snake_case key to a
 * property, and any key missing from an answer leaves its property null. GetCompletionQuery is
 * serialized as a request body; the other classes are read from answers.
 */
using Newtonsoft.Json;

namespace MS.DataFlexWrapper.Clients
{
  /// <summary>Запрос к ИИ</summary>
  public class GetCompletionQuery
  {
    [JsonProperty("content")] public string Content { get; set; }
    /// <summary>
    /// Sent as system_content; GetAnswerFromAI passes an empty string by default when no
    /// instructions are given.
    /// </summary>
    [JsonProperty("system_content")] public string SystemContent { get; set; }
  }

  /// <summary>Ответ ИИ</summary>
  public class CompletionModel
  {
    [JsonProperty("answer")] public string Answer { get; set; }
  }

  /// <summary>Организация или ИП (только поля, которые читают функции)</summary>
  public class OrganizationModel
  {
    /// <summary>
    /// The display text that OrganizationByINN returns as it is.
    /// </summary>
    [JsonProperty("value")] public string Value { get; set; }
    [JsonProperty("kpp")] public string KPP { get; set; }
    [JsonProperty("ogrn")] public string OGRN { get; set; }
    /// <summary>LEGAL - юр. лицо, INDIVIDUAL - ИП</summary>
    [JsonProperty("type")] public string Type { get; set; }
    /// <summary>
    /// Null when the key is absent, which is why readers use ?. before FullWithOpf or ShortWithOpf.
    /// </summary>
    [JsonProperty("name")] public NameModel Name { get; set; }
    /// <summary>ФИО ИП (null для юр. лица)</summary>
    [JsonProperty("fio")] public FioModel Fio { get; set; }
    [JsonProperty("address")] public AddressModel Address { get; set; }
    /// <summary>Руководитель (null для ИП)</summary>
    [JsonProperty("management")] public ManagementModel Management { get; set; }
    [JsonProperty("okved")] public string OKVED { get; set; }

    /// <summary>
    /// This is an exact, case-sensitive match, so any other type, including a missing one, counts
    /// as a legal entity. That choice decides the OGRN and manager output.
    /// </summary>
    [JsonIgnore] public bool IsIndividual => Type == "INDIVIDUAL";
  }

  public class NameModel
  {
    [JsonProperty("full_with_opf")] public string FullWithOpf { get; set; }
    [JsonProperty("short_with_opf")] public string ShortWithOpf { get; set; }
  }

  public class FioModel
  {
    [JsonProperty("surname")] public string Surname { get; set; }
    [JsonProperty("name")] public string Name { get; set; }
    [JsonProperty("patronymic")] public string Patronymic { get; set; }
  }

  public class AddressModel
  {
    [JsonProperty("value")] public string Value { get; set; }
  }

  public class ManagementModel
  {
    [JsonProperty("name")] public string Name { get; set; }
    [JsonProperty("post")] public string Post { get; set; }
  }

  /// <summary>Банк</summary>
  public class BankModel
  {
    [JsonProperty("value")] public string Value { get; set; }
    /// <summary>
    /// A nested object, so the payment name is read from name.payment in the JSON.
    /// </summary>
    [JsonProperty("name")] public BankNameModel Name { get; set; }
    [JsonProperty("correspondent_account")] public string CorrespondentAccount { get; set; }
  }

  public class BankNameModel
  {
    [JsonProperty("payment")] public string Payment { get; set; }
  }
}
