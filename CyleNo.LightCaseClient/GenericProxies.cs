/*
 * Each verb builds an HttpRequestMessage. Send runs it synchronously and turns transport failures
 * and non-success statuses into HttpRestException. Read turns the body into T, while RestPut and
 * RestDelete return only the status.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CyleNo.LightCaseClient.Support;
using Newtonsoft.Json;

namespace CyleNo.LightCaseClient
{
    /// <summary>
    /// JSON REST calls over the connection's HttpClient, so its sign-in handler and client headers
    /// apply. A failed status or transport error throws HttpRestException.
    /// </summary>
    public static class GenericProxies
    {
        public static T RestGet<T>(this ClientConnection connection, string url)
        {
            return Read<T>(Send(connection, new HttpRequestMessage(HttpMethod.Get, url)));
        }

        public static TR RestPost<TR, TI>(this ClientConnection connection, string url, TI body)
        {
            // A null body sends the request without content.
            return Read<TR>(Send(connection, new HttpRequestMessage(HttpMethod.Post, url) { Content = Json(body) }));
        }

        public static HttpStatusCode RestPut<TI>(this ClientConnection connection, string url, TI body)
        {
            // Send has already thrown for a failed status, so the code returned here is always a
            // success code such as 200 or 204.
            using (var response = Send(connection, new HttpRequestMessage(HttpMethod.Put, url) { Content = Json(body) }))
                return response.StatusCode;
        }

        public static HttpStatusCode RestDelete(this ClientConnection connection, string url)
        {
            using (var response = Send(connection, new HttpRequestMessage(HttpMethod.Delete, url)))
                return response.StatusCode;
        }

        /// <summary>
        /// Sends and returns a successful response; the caller disposes it.
        /// </summary>
        public static HttpResponseMessage Send(ClientConnection connection, HttpRequestMessage request)
        {
            HttpResponseMessage response;
            try
            {
                // Blocks the calling thread until the call completes.
                response = TaskHelpers.RunSync(() => connection.GetHttpClient().SendAsync(request));
            }
            catch (HttpRequestException ex)
            {
                throw new HttpRestException(ex);
            }
            catch (Exception ex) when (ex is TaskCanceledException || ex is ObjectDisposedException)
            {
                // HttpClient reports its timeout as TaskCanceledException and a disposed client as
                // ObjectDisposedException; both are wrapped like a transport error.
                throw new HttpRestException(new HttpRequestException(ex.Message, ex));
            }

            if (!response.IsSuccessStatusCode)
                throw new HttpRestException(response);
            return response;
        }

        private static HttpContent Json<TI>(TI body)
        {
            return body == null ? null : new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Reads and disposes a response; an empty body gives default(T).
        /// </summary>
        public static T Read<T>(HttpResponseMessage response)
        {
            // The response is disposed even when reading or parsing throws.
            using (response)
            {
                var text = TaskHelpers.RunSync(() => response.Content.ReadAsStringAsync());
                // An empty body, as with 204 No Content, gives null for reference types and 0 for
                // numbers instead of a parse error.
                return string.IsNullOrEmpty(text) ? default(T) : JsonConvert.DeserializeObject<T>(text);
            }
        }
    }
}
