using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace MS.DataFlexWrapper.Clients
{
  /// <summary>
  /// Ошибка API: HTTP-код ответа (0 - ответа нет) и сообщение сервера.
  /// </summary>
  public class ApiException : Exception
  {
    public ApiException(int statusCode, string message) : this(statusCode, message, null) { }

    public ApiException(int statusCode, string message, Exception innerException) : base(message, innerException)
    {
      StatusCode = statusCode;
    }

    public int StatusCode { get; }
  }

  /// <summary>Ответы ИИ</summary>
  public class AIClient
  {
    private readonly DataFlexAPI _api;
    internal AIClient(DataFlexAPI api) { _api = api; }

    /// <summary>Ответы на запрос (POST /api/ai/completions)</summary>
    public Task<ICollection<CompletionModel>> CompletionsAsync(GetCompletionQuery query)
      => _api.SendAsync<ICollection<CompletionModel>>(HttpMethod.Post, "/api/ai/completions", query);
  }

  /// <summary>Организации</summary>
  public class OrganizationsClient
  {
    private readonly DataFlexAPI _api;
    internal OrganizationsClient(DataFlexAPI api) { _api = api; }

    /// <summary>Организация или ИП по ИНН (GET /api/organizations/{inn})</summary>
    public Task<OrganizationModel> GetByINNAsync(string inn)
      => _api.SendAsync<OrganizationModel>(HttpMethod.Get, "/api/organizations/" + Uri.EscapeDataString(inn ?? string.Empty));
  }

  /// <summary>Банки</summary>
  public class BanksClient
  {
    private readonly DataFlexAPI _api;
    internal BanksClient(DataFlexAPI api) { _api = api; }

    /// <summary>Банк по БИК (GET /api/banks/{bik})</summary>
    public Task<BankModel> GetByBIKAsync(string bik)
      => _api.SendAsync<BankModel>(HttpMethod.Get, "/api/banks/" + Uri.EscapeDataString(bik ?? string.Empty));
  }

  /// <summary>Лицензия</summary>
  public class LicenseClient
  {
    private readonly DataFlexAPI _api;
    internal LicenseClient(DataFlexAPI api) { _api = api; }

    /// <summary>
    /// Проверка лицензии (POST /api/license/check): true, когда сервер подтвердил; отказ - ApiException.
    /// </summary>
    public async Task<bool> CheckAsync(string userId)
    {
      await _api.SendAsync<JToken>(HttpMethod.Post, "/api/license/check", new { user_id = userId }).ConfigureAwait(false);
      return true;
    }
  }
}
