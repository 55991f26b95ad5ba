/*
 * Turns an environment choice into a base server address, and lets callers set an address whose
 * text picks the environment instead.
 */
using System;

namespace CyleNo.Sdk.Api
{
    public class CyleNoHost
    {
        private string serverName;
        public string ServerName
        {
            get
            {
                // Fixed environments ignore the stored name; only LocalHost uses it, and falls
                // back to a default local address when it is null or empty.
                switch (CyleNoEnvironment)
                {
                    case CyleNoEnvironment.Prod:
                        return "https://api.cyleno.net";
                    case CyleNoEnvironment.Stage:
                        return "https://api-stage.cyleno.net";
                    case CyleNoEnvironment.Dev:
                        return "https://api-dev.cyleno.net";
                    case CyleNoEnvironment.LocalHost:
                        return string.IsNullOrEmpty(serverName) ? "http://localhost/cyleno.server.web" : serverName;
                    default:
                        return "https://api.cyleno.net";
                }
            }
            set
            {
                // Checks run in order, so a value containing "api-dev" is Dev even if it also has
                // "api-stage"; anything else containing "api" becomes Prod.
                if (value.Contains("api-dev"))
                    CyleNoEnvironment = CyleNoEnvironment.Dev;
                else if (value.Contains("api-stage"))
                    CyleNoEnvironment = CyleNoEnvironment.Stage;
                else if (!value.Contains("api"))
                {
                    CyleNoEnvironment = CyleNoEnvironment.LocalHost;
                    // Only this branch stores the name, so a local address set earlier comes back
                    // if the environment is later switched to LocalHost.
                    serverName = value;
                }
                else
                    CyleNoEnvironment = CyleNoEnvironment.Prod;
            }
        }

        public CyleNoEnvironment CyleNoEnvironment { get; set; }
    }
}
