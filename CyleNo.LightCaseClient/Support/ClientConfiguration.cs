using System;
using System.Net.Cache;

namespace CyleNo.LightCaseClient.Support
{
    /// <summary>
    /// Settings of the HTTP client: timeout in milliseconds, accept type and the client
    /// identification sent as headers.
    /// </summary>
    public class ClientConfiguration : ICloneable
    {
        public static readonly ClientConfiguration Default = CreateDefaultConfiguration(null, null);

        public int Timeout { get; set; } = 100000;

        public string Accept { get; set; } = "application/json";

        public string ClientName { get; set; }

        public string ClientVersion { get; set; }

        public RequestCacheLevel CacheLevel { get; set; } = RequestCacheLevel.Default;

        public Guid AuthorizationClientId { get; set; }

        public static ClientConfiguration CreateDefaultConfiguration(string clientName, string clientVersion)
        {
            return new ClientConfiguration { ClientName = clientName, ClientVersion = clientVersion };
        }

        /// <summary>
        /// A client that did not name itself is named by the application it signed in for.
        /// </summary>
        public void AssignClient(string client)
        {
            if (string.IsNullOrEmpty(ClientName))
                ClientName = client;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
