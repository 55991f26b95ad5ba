/*
 * Base for hub clients. The constructor copies the server address, access token and team slug from
 * a SignalRCore, and StartConnection starts a hub connection with a transport chosen by Windows
 * version, waiting at most one minute.
 */
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using System;

namespace CyleNo.Client.SignalR
{
    /// <summary>
    /// The base class for all SignalR clients
    /// </summary>
    public abstract class SignalRBaseClient
    {
        protected string HubName;
        internal string AccessToken;
        protected string Slug;
        protected string ServerName;
        protected EventHandlerCore EventHandlerCore;
        protected SignalRCore SignalRCore;
        private SignalRBaseClient()
        { }

        /// <summary>
        /// The copied values are snapshots; a later token change reaches a client only when
        /// SignalRCore's token timer writes the internal AccessToken.
        /// </summary>
        public SignalRBaseClient(SignalRCore signalRCore, string hubName, EventHandlerCore eventHandlerCore)
        {
            this.ServerName = signalRCore.ServerName;
            this.AccessToken = signalRCore.AccessString;
            this.Slug = signalRCore.TeamSlug;
            this.HubName = hubName;
            this.EventHandlerCore = eventHandlerCore;
            this.SignalRCore = signalRCore;
        }

        public bool Created { get; protected set; }

        /// <summary>
        /// Returns an implementation of IClientTransport
        /// which should be used for a SignalR connection.
        /// </summary>
        /// <returns>IClientTransport or null if the default
        /// implementation should be used</returns>
        protected IClientTransport GetPreferredSignalRClientTransport()
        {
            IClientTransport ret = null;
            // Below Windows 6.2 long polling is forced; otherwise null leaves the transport choice
            // to the SignalR client library.
            if (!WindowsVersionChecker.IsWindowsVersionOrGreater(6, 2, 0))
            {
                ret = new LongPollingTransport();
            }
            return ret;
        }

        protected bool StartConnection(HubConnection connection)
        {
            bool result = true;
            int msec = 60000;
            IClientTransport preferedClientTransport = GetPreferredSignalRClientTransport();
            try
            {
                // Wait returns false after 60000 ms without cancelling the start. A start that
                // faults throws instead, and the catch turns that into false.
                if (preferedClientTransport != null)
                    result = connection.Start(preferedClientTransport).Wait(msec);
                else
                    result = connection.Start().Wait(msec); // in one minute
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        protected void AddMessage(string msg)
        {
        }

        protected DateTime GetDateTime()
        {
            return DateTime.UtcNow;
        }
    }
}
