using com.evrivo.lib.parametrages.Commons.Exceptions;
using com.evrivo.lib.parametrages.Commons.Handler;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace com.evrivo.lib.parametrages.Front.Services
{
    /// <summary>
    /// Talks to the back end; the host sets the HttpClient's BaseAddress.
    /// </summary>
    public class ParameterFrontService
    {
        public const string SelectValuesRoute = "api/parameter/select";
        private readonly HttpClient _httpClient;

        public ParameterFrontService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Relative, so that the browser posts to the host that serves the page.
        /// </summary>
        public static string GetDocumentControllerAddUrl()
        {
            return "api/parameter/document/add";
        }

        /// <summary>
        /// The options of column name of record type T: display text to stored value.
        /// </summary>
        public async Task<Dictionary<string, string>> GetSelectValues<T>(string name)
        {
            var response = await _httpClient.GetAsync($"{SelectValuesRoute}/{typeof(T).Name}/{Uri.EscapeDataString(name)}");
            var body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                throw new ParametrableFrontException(JsonConvert.DeserializeObject<ParameterErrorData>(body));
            }
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
        }
    }
}
