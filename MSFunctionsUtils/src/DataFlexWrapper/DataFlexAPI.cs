using MS.DataFlexWrapper.Clients;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace MS.DataFlexWrapper
{
  /// <summary>
  /// Клиент DataFlex API: организации по ИНН, банки по БИК, ответы ИИ, проверка лицензии.
  /// </summary>
  public class DataFlexAPI
  {
    /// <summary>
    /// Shared by every instance: one HttpClient for the process, as HttpClient is meant to be used.
    /// </summary>
    private static readonly HttpClient Http = new HttpClient();
    private readonly string _address;

    /// <param name="address">Адрес API (из настроек), например http://127.0.0.1:5055</param>
    public DataFlexAPI(string address)
    {
      _address = (address ?? string.Empty).TrimEnd('/');
      AI = new AIClient(this);
      Organizations = new OrganizationsClient(this);
      Banks = new BanksClient(this);
      License = new LicenseClient(this);
    }

    public AIClient AI { get; }
    public OrganizationsClient Organizations { get; }
    public BanksClient Banks { get; }
    public LicenseClient License { get; }

    /// <summary>
    /// Sends one request (body as JSON when given) and reads the answer as T. Any answer that is not
    /// a success throws ApiException with the status code and the server's "message" (or the status
    /// text); a request that gets no answer throws ApiException with status 0. ConfigureAwait(false)
    /// lets callers block on the task from a UI thread.
    /// </summary>
    internal async Task<T> SendAsync<T>(HttpMethod method, string path, object body = null)
    {
      using (var request = new HttpRequestMessage(method, _address + path))
      {
        if (body != null)
          request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        HttpResponseMessage response;
        try
        {
          response = await Http.SendAsync(request).ConfigureAwait(false);
        }
        catch (HttpRequestException ex)
        {
          throw new ApiException(0, ex.InnerException?.Message ?? ex.Message, ex);
        }
        using (response)
        {
          var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
          if (!response.IsSuccessStatusCode)
            throw new ApiException((int)response.StatusCode, MessageOf(text) ?? response.ReasonPhrase);
          return JsonConvert.DeserializeObject<T>(text);
        }
      }
    }

    private static string MessageOf(string text)
    {
      try { return (string)(JToken.Parse(text) as JObject)?["message"]; }
      catch (JsonException) { return null; }
    }
  }
}
