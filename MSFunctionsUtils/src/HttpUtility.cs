/*
 * Sends GET requests through one shared HttpClient, returning the body or content headers as text;
 * non-success statuses throw HttpRequestException, otherwise the status name is stored.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace MS.Functions.Utils
{
  internal class HttpUtility
  {
    private readonly HttpClient _httpClient = new HttpClient();
    public string StatusCode { get; private set; }
    public async Task<string> GetResponse(string uri)
    {
      var response = await _httpClient.GetAsync(uri);

      if (!response.IsSuccessStatusCode)
      {
        throw new HttpRequestException(
        $"Code: {response.StatusCode}. Reason: {response.ReasonPhrase}");
      }
      // Set only after success, so a failed call leaves the previous value.
      StatusCode = response.StatusCode.ToString();
      return await response.Content.ReadAsStringAsync();
    }


    public async Task<string> GetHeaders(string uri)
    {
      var response = await _httpClient.GetAsync(uri);

      if (!response.IsSuccessStatusCode)
      {
        throw new HttpRequestException(
        $"Code: {response.StatusCode}. Reason: {response.ReasonPhrase}");
      }
      StatusCode = response.StatusCode.ToString();
      // Content headers only; response headers are excluded.
      return response.Content.Headers.ToString();
    }

  }
}
