/*
 * Wraps REST failures with an optional HTTP status code, and carries that code through binary
 * serialization alongside the base exception data. StatusCode stays at its default of zero unless
 * a constructor sets it or the wrapped exception reports a status.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Authentication;
using System.Security.Permissions;
using CyleNo.LightCaseClient;
using CyleNo.LightCaseClient.Support;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;

namespace CyleNo.Sdk.Utilities
{
    [Serializable]
    public class ConnectionException : Exception, ISerializable
    {
        public ConnectionException()
        {
        }

        public ConnectionException(string msg) : base(msg)
        {
        }

        public ConnectionException(string msg, HttpStatusCode code) : base(msg)
        {
            StatusCode = code;
        }

        public ConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Keeps the original HttpRestException as the inner exception. If it reports no status,
        /// StatusCode stays zero.
        /// </summary>
        public ConnectionException(HttpRestException ex) : base(ex.Message, ex)
        {
            HttpStatusCode? statusCode = ex.GetStatusCode();
            if (statusCode.HasValue) StatusCode = statusCode.Value;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back the 16-bit value GetObjectData stores under the same key, so both key
            // strings must stay identical.
            StatusCode = (HttpStatusCode) info.GetInt16("ConnectionException.StatusCode");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));
            info.AddValue("ConnectionException.StatusCode", (short) StatusCode);
            base.GetObjectData(info, context);
        }

        public HttpStatusCode StatusCode { get; protected set; }
    }
}
