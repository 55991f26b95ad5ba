/*
 * Callback shapes that pair an exception with nothing, with a status code and ETag, or with a
 * typed result.
 */
using System;
using System.Net;

namespace CyleNo.LightCaseClient.Support
{
    public delegate void RestCallBackNonQuery(Exception ex);
    public delegate void RestCallBackStatusCode(Exception ex, HttpStatusCode result, string eTag);
    public delegate void RestCallBack<in T>(Exception ex, T result);
}
