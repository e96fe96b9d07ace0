/*
 * Sends GET and POST calls to the JSON web API and turns the responses into typed results or
 * exceptions. Each call builds its own HttpClient that accepts JSON and, when a token is given,
 * carries it as a bearer Authorization header. HandleResponse runs before the body is parsed. A
 * 401 or 403 becomes ServiceAuthenticationException, which view models catch to send the user back
 * to login. Any other failure becomes HttpRequestExceptionEx, carrying the status code and the
 * response body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http;
using ZenneVio.Exceptions;
using Newtonsoft.Json.Converters;
using System.Threading.Tasks;

namespace ZenneVio.Services.RequestProvider
{
    /// <summary>
    /// Extends HttpRequestException with the HTTP status so callers can react to specific codes;
    /// the message holds the response body text.
    /// </summary>
    public class HttpRequestExceptionEx : HttpRequestException
    {
        public HttpStatusCode HttpCode { get; }

        public HttpRequestExceptionEx(HttpStatusCode code) : this(code, null, null)
        {
        }

        public HttpRequestExceptionEx(HttpStatusCode code, string message) : this(code, message, null)
        {
        }

        public HttpRequestExceptionEx(HttpStatusCode code, string message, Exception inner) : base(message, inner)
        {
            HttpCode = code;
        }
    }

    public class RequestProvider : IRequestProvider
    {
        private readonly JsonSerializerSettings _serializerSettings;

        public RequestProvider()
        {
            // Reading uses camel-case property names, UTC dates and enums as strings, and leaves a
            // property untouched when its JSON value is null.
            _serializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore
            };

            _serializerSettings.Converters.Add(new StringEnumConverter());
        }

        public async Task<TResult> GetAsync<TResult>(string uri, string token = "")
        {
            var httpClient = CreateHttpClient(token);
            var response = await httpClient.GetAsync(uri);

            await HandleResponse(response);
            var serialized = await response.Content.ReadAsStringAsync();
            // Parsing runs on a thread-pool thread so that a large body does not block the calling
            // UI thread.
            var result = await Task.Run(() => JsonConvert.DeserializeObject<TResult>(serialized, _serializerSettings));

            return result;
        }

        public async Task<TResult> PostAsync<TResult>(string uri, object data, string token = "")
        {
            var httpClient = CreateHttpClient(token);
            var content = new StringContent(JsonConvert.SerializeObject(data));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            var response = await httpClient.PostAsync(uri, content);
            await HandleResponse(response);
            var serialized = await response.Content.ReadAsStringAsync();

            var result = await Task.Run(() => JsonConvert.DeserializeObject<TResult>(serialized, _serializerSettings));

            return result;
        }

        /// <summary>
        /// Returns the raw body with no token or Accept header; a failure status throws
        /// HttpRequestException from GetByteArrayAsync rather than the exception types used above.
        /// </summary>
        public async Task<byte[]> GetBytesAsync(string uri)
        {
            var httpClient = new HttpClient();

            return await httpClient.GetByteArrayAsync(uri);
        }

        private HttpClient CreateHttpClient(string token = "")
        {
            var httpClient = new HttpClient();

            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // A null or empty token sends the request with no Authorization header.
            if (!string.IsNullOrEmpty(token))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            return httpClient;
        }

        private async Task HandleResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                // The body is read before throwing so the server's error text travels with the
                // exception.
                var content = await response.Content.ReadAsStringAsync();

                if (response.StatusCode == HttpStatusCode.Forbidden || response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new ServiceAuthenticationException(content);
                }

                throw new HttpRequestExceptionEx(response.StatusCode, content);
            }
        }
    }
}
