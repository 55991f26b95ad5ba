/*
 * Wraps either an unsuccessful HTTP response or an HttpRequestException as an exception, with the
 * reason phrase or the inner message as its text.
 */
using System;
using System.Net;
using System.Net.Http;
namespace CyleNo.LightCaseClient
{
    public class HttpRestException : Exception
    {
        private readonly HttpResponseMessage _response;
        public HttpRestException(HttpResponseMessage response)
        : base(response.ReasonPhrase)
        {
            _response = response;
        }
        public HttpRestException(HttpRequestException ex)
        : base(ex.Message)
        {
        }
        /// <summary>
        /// Null when built from an HttpRequestException, because no response is kept in that case.
        /// </summary>
        public HttpStatusCode? GetStatusCode()
        {
            return _response?.StatusCode;
        }
    }
}
