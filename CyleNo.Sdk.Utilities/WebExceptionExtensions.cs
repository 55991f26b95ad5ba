/*
 * Reads the HTTP status code from a WebException's response, if it has one.
 */
using System.Net;

namespace CyleNo.Sdk.Utilities
{
    public static class WebExceptionExtensions
    {
        public static HttpStatusCode? GetStatusCode(this WebException ex)
        {
            // The as cast yields null, not an exception, for missing or non-HTTP responses.
            HttpWebResponse httpResponse = ex.Response as HttpWebResponse;
            if (httpResponse != null)
            {
                return httpResponse.StatusCode;
            }
            return null;
        }
    }

}
