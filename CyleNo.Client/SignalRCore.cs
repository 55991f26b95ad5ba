/*
 * Manages the SignalR side of a client session for one team and project. It builds a project hub
 * client and an external client hub client, keeps their access tokens current from a timer, and
 * can append to a daily log file. The constructor creates the clients and starts the timer;
 * Reconnect rebuilds the clients for another team or project, and Disconnect tears them down, also
 * stopping the timer and closing the log when asked. The timer callback runs on a thread-pool
 * thread, so it and Disconnect share _clientsLock around the clients and the log.
 */
using CyleNo.Client.SignalR;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace CyleNo.Client
{
    public class SignalRCore
    {
        internal bool SignalREnableUIMessages;
        private readonly EventHandlerCore _eventHandlerCore;
        private readonly string _signalAppCode;
        private readonly Connection _connection;
        private Timer _renewTokenInfoResponseTimer;
        // Taken by Disconnect and by the timer callback's use of the clients and the log, which
        // run on different threads.
        private readonly object _clientsLock = new object();
        internal string ServerName;


        internal DtoClientTeam Team;
        internal Guid ProjectId;

        public SignalRCore(string serverName, DtoClientTeam team, Guid projectId, string signalAppCode, string signalRLogFileName, Connection connection, EventHandlerCore eventHandlerCore, bool signalREnableUiMessages)
        {
            ProjectId = projectId;
            Team = team;
            _signalAppCode = signalAppCode;
            _eventHandlerCore = eventHandlerCore;
            _connection = connection;
            SignalREnableUIMessages = signalREnableUiMessages;

            // The base URL gets the /signalr path appended before any hub client copies it.
            ServerName = serverName + "/signalr";
            HubConnectionChangedInfos = new ObservableCollection<object>();
            HubConnectionEvents = new ObservableCollection<object>();

            // the _renewTokenInfoTimer ist needed to:
            // - keep the access token alive
            // - if access token cannot be renewed any more - close connections
            int timerSeconds = Convert.ToInt32(connection.GetTokenInfo().ExpiresIn) - 4;

            // The timer fires 4 seconds before the token's lifetime ends and repeats at the same
            // interval. An ExpiresIn of 3600 gives a first call after 3596 s and then one every
            // 3596 s. An ExpiresIn of 4 gives zero, which fires once immediately and never
            // repeats, and below 4 the negative TimeSpan makes the Timer constructor throw.
            _renewTokenInfoResponseTimer = new Timer(TimerCallback, null, new TimeSpan(0, 0, timerSeconds), new TimeSpan(0, 0, timerSeconds));

            // to avoid concurrent operation instructions
            ServicePointManager.DefaultConnectionLimit = 10;

            if (!string.IsNullOrEmpty(signalRLogFileName))
            {
                string logFileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                              "\\Dormebex\\bim+\\";
                // The file name carries the current UTC date in the current culture's short date
                // format, with '-' for the '/' that some cultures use, which would name folders.
                logFileName = Path.Combine(logFileName, DateTime.UtcNow.Date.ToShortDateString().Replace('/', '-') + "_" + signalRLogFileName + ".log");
                try
                {
                    // Opened in append mode, so sessions on the same day add to one file.
                    Logger = new StreamWriter(logFileName, true);
                }
                catch (Exception)
                {
                    if (SignalREnableUIMessages) eventHandlerCore.ShowMessage("Unable to open the log file.", "Information");
                }
            }
            IsConnected = false;
            try
            {
                // Errors while building the clients are only traced, and IsConnected then stays
                // false.
                IsConnected = CreateProxies();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }
        }

        public SignalRProjectHubClient ProjectHubClient { get; private set; }
        public SignalRExternalClientHub ExternalClientHub { get; private set; }
        public ObservableCollection<object> HubConnectionChangedInfos { get; } 
        public ObservableCollection<object> HubConnectionEvents { get; }

        /// <summary>
        /// Set only in the constructor, so it reflects the first CreateProxies result.
        /// </summary>
        public bool IsConnected { get; }

        internal StreamWriter Logger { get; private set; }

        internal string TeamSlug { get => Team.Slug; }

        /// <summary>
        /// Read from the connection on each access, so the timer callback sees a renewed token.
        /// </summary>
        internal string AccessString { get => _connection.ClientConnection.AuthorizationAccessToken; }

        internal Guid UserId { get => _connection.GetUserId(); }

        internal Guid ClientId { get => _connection.ClientConnection.Config.AuthorizationClientId; }

        internal Guid ApplicationId { get => _connection.ApplicationId; }

        /// <summary>
        /// Passing false keeps the timer and log alive for a following CreateProxies, as Reconnect
        /// does. Passing true also stops token renewal and closes the log, and no later call
        /// reopens them.
        /// </summary>
        public void Disconnect(bool closeLogger)
        {
            lock (_clientsLock)
            {
                ProjectHubClient?.Disconnect(true);

                ExternalClientHub?.Disconnect(true);

                ProjectHubClient = null;
                ExternalClientHub = null;
                if (closeLogger)
                {
                    if (_renewTokenInfoResponseTimer != null)
                    {
                        _renewTokenInfoResponseTimer.Dispose();
                        _renewTokenInfoResponseTimer = null;
                    }
                    if (Logger != null)
                    {
                        Logger.Flush();
                        Logger.Close();
                        Logger = null;
                    }
                }
            }
        }

        public void Reconnect(DtoClientTeam team, Guid projectId)
        {
            // Team and ProjectId are set first because the new hub clients read the team slug from
            // this instance while they are constructed.
            ProjectId = projectId;
            Team = team;
            Disconnect(false);
            CreateProxies();
        }

        internal JObject CreateCommunicationInfo(string direction, string slug, Guid project)
        {
            // Builds a JSON object with the keys appCode, direction, teamslug and projectid. The
            // Guid is written as a JSON string value.
            var communication = new JObject();
            communication.Add("appCode", _signalAppCode);
            communication.Add("direction", direction);
            communication.Add("teamslug", slug);
            communication.Add("projectid", project);
            return communication;
        }

        private bool CreateProxies()
        {
            ProjectHubClient = new SignalRProjectHubClient(this, "ProjectHub", _eventHandlerCore);
            var createProjectHubProxy = ProjectHubClient.Created;

            ExternalClientHub = new SignalRExternalClientHub(this, "ExternalClientHub", _eventHandlerCore);
            var createExternalClientHubProxy = ExternalClientHub.Created;

            // The non-short-circuit & combines two flags that are already computed; the result is
            // true only when both hub clients report Created.
            return createProjectHubProxy & createExternalClientHubProxy;
        }

        private void TimerCallback(object state)
        {

            DateTime startTimer = DateTime.UtcNow;

            TokenInfoResponse tokenInfo = null;
            string accessString;
            try
            {
                tokenInfo = _connection.GetTokenInfo();
                // Read inside the try, so a failure here is handled like a failed token fetch.
                accessString = AccessString;
            }
            catch (ConnectionException e)
            {
                HubConnectionEvents.Add(e);
                // A status other than OK counts as a lost token: both hubs are disconnected, the
                // timer and log are closed, and Unauthorized subscribers are notified. Disposing
                // the timer from its own callback stops later ticks. Other exceptions are only
                // recorded, and the timer keeps running.
                if (e.StatusCode != HttpStatusCode.OK)
                {
                    this.Disconnect(true);
                    _eventHandlerCore.OnExpiredAccesstoken(this, new CyleNoEventArgs());
                }
                return;
            }
            catch (Exception e)
            {
                HubConnectionEvents.Add(e);
                return;
            }

            lock (_clientsLock)
            {
                // we get a new token or have a new access string
                if (ProjectHubClient != null && ProjectHubClient.AccessToken != accessString)
                {
                    // The header is swapped only where an Authorization header already exists, so
                    // a hub without one still has none. The new value is "CyleNo " followed by the
                    // token.
                    ProjectHubClient.AccessToken = accessString;
                    if (ProjectHubClient.ProjectHub.Headers.ContainsKey("Authorization"))
                    {
                        ProjectHubClient.ProjectHub.Headers.Remove("Authorization");
                        ProjectHubClient.ProjectHub.Headers.Add("Authorization", "CyleNo " + accessString);
                    }
                }
 
                if (ExternalClientHub != null && ExternalClientHub.AccessToken != accessString)
                {
                    ExternalClientHub.AccessToken = accessString;
                    if (ExternalClientHub.ExternalClientHubOut.Headers.ContainsKey("Authorization"))
                    {
                        ExternalClientHub.ExternalClientHubOut.Headers.Remove("Authorization");
                        ExternalClientHub.ExternalClientHubOut.Headers.Add("Authorization", "CyleNo " + accessString);
                    }

                    if (ExternalClientHub.ExternalClientHubIn.Headers.ContainsKey("Authorization"))
                    {
                        ExternalClientHub.ExternalClientHubIn.Headers.Remove("Authorization");
                        ExternalClientHub.ExternalClientHubIn.Headers.Add("Authorization", "CyleNo " + accessString);
                    }
                }

                if (!string.IsNullOrEmpty(accessString) && tokenInfo != null)
                {
                    // Logs the tick's start time and the reported lifetime, but only when a token
                    // is present and a log file is open.
                    string msg = "GetTokenInfo " + startTimer + " - " + tokenInfo.ExpiresIn;
                    Logger?.WriteLine(msg);
                }
            }
        }
    }
}
