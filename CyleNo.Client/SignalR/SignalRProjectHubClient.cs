/*
 * Keeps a SignalR connection open to the server's project hub, with a second "UserHub" proxy on
 * the same connection. It turns server notifications about structures, issues, locks and import
 * progress into events on EventHandlerCore and entries in SignalRCore's shared change list. The
 * constructor builds the connection and creates both proxies before starting it. It then registers
 * with the project hub, and subscribes the notification handlers only if that registration
 * succeeds. Project notifications that carry the client's own user, client and application ids are
 * dropped. Connection lifecycle events are recorded in SignalRCore and the logger, and a close not
 * requested through Disconnect(true) rebuilds the whole connection.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Notification;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;

namespace CyleNo.Client.SignalR
{
    /// <summary>
    /// Each instance serves the team and project read from SignalRCore at construction; the
    /// connection is built and started inside the constructor rather than by a separate call.
    /// </summary>
    public class SignalRProjectHubClient : SignalRBaseClient
    {
        /// <summary>
        /// Team and project ids sent with the project hub's StartListening call; set once here, so
        /// a connection rebuilt after a close registers for the same team and project.
        /// </summary>
        private readonly ProjectHubConnectionInfo _clientConnectionInfo;
        /// <summary>
        /// Passed as the query string of every HubConnection this instance creates; nothing here
        /// adds entries, so it stays empty.
        /// </summary>
        private readonly Dictionary<string, string> _querystringData;
        /// <summary>
        /// Written only by Disconnect and read by ProjectHubClosed to tell a requested shutdown
        /// from an unplanned close.
        /// </summary>
        private bool _disconnecting;

        #region constructor and intern variables

        /// <summary>
        /// All setup runs here, so once the connection has started, construction waits until the
        /// project hub's StartListening call has finished.
        /// </summary>
        public SignalRProjectHubClient(SignalRCore signalRCore, string hubName, EventHandlerCore eventHandlerCore) :
            base(signalRCore, hubName, eventHandlerCore)
        {
            _clientConnectionInfo = new ProjectHubConnectionInfo
            {
                TeamId = signalRCore.Team.Id,
                ProjectId = signalRCore.ProjectId
            };

            _querystringData = new Dictionary<string, string>();

            CreateConnectionAndProxies(signalRCore);
        }

        /// <summary>
        /// Replaced by a new connection on each rebuild after an unplanned close, and set to null
        /// by Disconnect.
        /// </summary>
        public HubConnection ProjectHub { get; private set; }

        public IHubProxy ProjectHubProxy { get; private set; }

        #endregion

        /// <summary>
        /// Second proxy on the same connection as ProjectHubProxy, for the hub named "UserHub";
        /// message and import progress notifications arrive through it.
        /// </summary>
        public IHubProxy UserHubProxy { get; private set; }

        private void CreateHubConnection(SignalRCore signalRCore)
        {
            // The proxies must be created on this connection afterwards, while it is still
            // disconnected.
            ProjectHub = new HubConnection(signalRCore.ServerName, _querystringData);
            // The Authorization header carries the "CyleNo" scheme followed by the access token.
            // It must be in place before the connection starts, since headers are sent with the
            // connect request.
            ProjectHub.Headers.Add("Authorization", "CyleNo " + AccessToken);
        }

        /// <summary>
        /// Handles each "ProjectItemChanged" call. A notification counts as the client's own only
        /// when user id and client id both match and its application id is null or equal; the same
        /// user and client from another application is still processed. The item is recorded and
        /// the general event raised before the switch, so an unknown change type still reaches
        /// OnSignalRProjectItemChanged but gets no specific event and no log line.
        /// </summary>
        private void ReceivedProjectItemChanged(ProjectHubItemChangedInfo projectItemChangedInfo)
        {
            // Do not process notifications sent by myself
            if (SignalRCore.UserId == projectItemChangedInfo.AuthorId &&
                SignalRCore.ClientId == projectItemChangedInfo.ClientId &&
                SignalRCore.ApplicationId == (projectItemChangedInfo.ApplicationId ?? SignalRCore.ApplicationId))
                return;

            SignalRCore.HubConnectionChangedInfos.Add(projectItemChangedInfo);
            EventHandlerCore.OnSignalRProjectItemChanged(SignalRCore, projectItemChangedInfo);
            var changeType = projectItemChangedInfo.ChangeType;

            var time = GetDateTime();
            switch (changeType)
            {
                case "STRUCTURE_CREATED":
                    EventHandlerCore.OnSignalR_StructureCreated(SignalRCore, projectItemChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: STRUCTURE_CREATED Id:{1}", time,
                        projectItemChangedInfo.ObjectId));
                    break;
                case "STRUCTURE_UPDATED":
                    EventHandlerCore.OnSignalR_StructureChanged(SignalRCore, projectItemChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: STRUCTURE_UPDATED Id:{1}", time,
                        projectItemChangedInfo.ObjectId));
                    break;
                case "STRUCTURE_DELETED":
                    EventHandlerCore.OnSignalR_StructureDeleted(SignalRCore, projectItemChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: STRUCTURE_DELETED Id:{1}", time,
                        projectItemChangedInfo.ObjectId));
                    break;
            }
        }

        /// <summary>
        /// Same flow as ReceivedProjectItemChanged for "ProjectIssueChanged": the same self-filter,
        /// then a switch on the ISSUE_* change types, logging IssueId instead of ObjectId.
        /// </summary>
        private void ReceivedProjectIssueChanged(ProjectIssueChangedInfo projectIssueChangedInfo)
        {
            // Do not process notifications sent by myself
            if (SignalRCore.UserId == projectIssueChangedInfo.AuthorId &&
                SignalRCore.ClientId == projectIssueChangedInfo.ClientId &&
                SignalRCore.ApplicationId == (projectIssueChangedInfo.ApplicationId ?? SignalRCore.ApplicationId))
                return;

            SignalRCore.HubConnectionChangedInfos.Add(projectIssueChangedInfo);
            EventHandlerCore.OnSignalRProjectIssueChanged(SignalRCore, projectIssueChangedInfo);

            var changeType = projectIssueChangedInfo.ChangeType;

            var time = GetDateTime();
            switch (changeType)
            {
                case "ISSUE_CREATED":
                    EventHandlerCore.OnSignalR_IssueCreated(SignalRCore, projectIssueChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: ISSUE_CREATED Id:{1}", time,
                        projectIssueChangedInfo.IssueId));
                    break;
                case "ISSUE_UPDATED":
                    EventHandlerCore.OnSignalR_IssueChanged(SignalRCore, projectIssueChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: ISSUE_UPDATED Id:{1}", time,
                        projectIssueChangedInfo.IssueId));
                    break;
                case "ISSUE_DELETED":
                    EventHandlerCore.OnSignalR_IssueDeleted(SignalRCore, projectIssueChangedInfo);
                    SignalRCore?.Logger?.WriteLine(string.Format("{0}: ISSUE_DELETED Id:{1}", time,
                        projectIssueChangedInfo.IssueId));
                    break;
            }
        }

        /// <summary>
        /// Lock notifications have no change-type switch: each one that passes the self-filter
        /// raises OnSignalRProjectLockChanged and is logged with its Status.
        /// </summary>
        private void ReceivedProjectLockChanged(ProjectLockChangedInfo info)
        {
            // Do not process notifications sent by myself
            if (SignalRCore.UserId == info.AuthorId &&
                SignalRCore.ClientId == info.ClientId &&
                SignalRCore.ApplicationId == (info.ApplicationId ?? SignalRCore.ApplicationId))
                return;

            SignalRCore.HubConnectionChangedInfos.Add(info);
            EventHandlerCore.OnSignalRProjectLockChanged(SignalRCore, info);
            var time = GetDateTime();
            // Only the first entry of ObjectIds appears in the log line.
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1} Id:{2}", time, info.Status, info.ObjectIds[0]));
        }

        /// <summary>
        /// Handles the typed "ImportProgress" subscription; unlike the project handlers it has no
        /// self-filter, so every report is recorded and raised.
        /// </summary>
        private void ReceivedImportProgressChanged(ImportProgressReport info)
        {
            SignalRCore.HubConnectionChangedInfos.Add(info);
            EventHandlerCore.OnSignalRImportProgressChanged(SignalRCore, info);
            var time = GetDateTime();
            // A Percentage of 40 gives a line ending in "-40%".
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}-{2}%", time, info.State, info.Percentage));
        }

        /// <summary>
        /// Also called by ProjectHubClosed to rebuild, so each step here runs again on a fresh
        /// connection, and the handlers are bound to the new proxies created inside.
        /// </summary>
        private void CreateConnectionAndProxies(SignalRCore signalRCore)
        {
            CreateHubConnection(signalRCore);
            // Created holds the result of starting the connection; ProjectHubClosed rebuilds only
            // while it is true.
            Created = CreateProxies();
            if (Created)
            {
                // Notification handlers are registered only after the project hub accepts the
                // registration; if registration fails, the started connection stays open with no
                // handlers.
                if (StartListening(_clientConnectionInfo))
                {
                    ProjectHubProxy.On<ProjectHubItemChangedInfo>("ProjectItemChanged", ReceivedProjectItemChanged);
                    ProjectHubProxy.On<ProjectIssueChangedInfo>("ProjectIssueChanged", ReceivedProjectIssueChanged);
                    ProjectHubProxy.On<ProjectLockChangedInfo>("ProjectLockChanged", ReceivedProjectLockChanged);

                    // This "in" communication info, with the team slug and project id, is sent to
                    // both hubs. Neither Invoke is awaited, so failures of these two calls are not
                    // observed here.
                    JObject communicationInfo = SignalRCore.CreateCommunicationInfo("in", SignalRCore.TeamSlug,
                        SignalRCore.ProjectId);
                    ProjectHubProxy.Invoke("StartListening", communicationInfo);
                    UserHubProxy.Invoke("StartListening", communicationInfo);

                    UserHubProxy.On("SendMessage", (msg) =>
                    {
                        AddMessage("Message received : " + msg);
                    });

                    // handle different server side triggered message events
                    UserHubProxy.On("Message", (msg) =>
                    {
                        AddMessage("Message received : " + msg);
                    });

                    // "ImportProgress" gets two handlers on the same proxy. This dynamic one adds
                    // a text message, and the typed one below records the report and raises the
                    // event; both receive each call.
                    UserHubProxy.On("ImportProgress", (msg) =>
                    {
                        // msg is dynamic, so state and percentage are resolved at run time from
                        // the payload.
                        AddMessage("Import, state = " + msg.state + " : " + msg.percentage + " %");
                    });

                    UserHubProxy.On<ImportProgressReport>("ImportProgress", ReceivedImportProgressChanged);
                }
            }
        }

        /// <summary>
        /// Sends the team and project ids to the hub and waits for the reply. Only a faulted call
        /// sets the result to false; the boolean the server returns is not read, and a canceled
        /// call counts as success.
        /// </summary>
        private bool StartListening(ProjectHubConnectionInfo info)
        {
            var success = true;

            // Wait blocks on the continuation, which does not throw, so a server error shows up
            // only through success and not as an exception.
            ProjectHubProxy.Invoke<bool>("StartListening", info)
                .ContinueWith(task =>
                {
                    if (task.IsFaulted)
                    {
                        success = false;
                    }
                }).Wait();

            return success;
        }

        /// <summary>
        /// Both proxies are created before the connection starts, since the SignalR client refuses
        /// new proxies once a connection has left the Disconnected state. The lifecycle handlers
        /// are attached before start, so state changes during the start itself are recorded.
        /// </summary>
        private bool CreateProxies()
        {
            ProjectHubProxy = ProjectHub.CreateHubProxy(HubName);
            UserHubProxy = ProjectHub.CreateHubProxy("UserHub");

            ProjectHub.Reconnected += ProjectHubReconnected;
            ProjectHub.Reconnecting += ProjectHubReconnecting;
            ProjectHub.Closed += ProjectHubClosed;
            ProjectHub.Error += ProjectHubError;
            ProjectHub.Received += ProjectHubReceived;
            ProjectHub.ConnectionSlow += ProjectHubConnectionSlow;
            ProjectHub.StateChanged += ProjectHubStateChanged;

            // The result of the base class's StartConnection becomes Created.
            return StartConnection(ProjectHub);
        }

        /// <summary>
        /// Called with true for a requested shutdown and with false from ProjectHubClosed during a
        /// rebuild.
        /// </summary>
        internal void Disconnect(bool disconnecting)
        {
            try
            {
                // The flag must be set before Dispose, because disposing stops the connection and
                // can raise Closed, which reads it to decide whether to rebuild.
                _disconnecting = disconnecting;
                ProjectHub.Dispose();
                ProjectHub = null;
                ProjectHubProxy = null;
                UserHubProxy = null;
            }
            catch (Exception ex)
            {
                // Errors are recorded and logged but not rethrown. If Dispose throws, the nulling
                // above is skipped and the properties keep the old objects.
                SignalRCore.HubConnectionEvents.Add(ex.Message);
                SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), ex.Message));
            }
        }

        /// <summary>
        /// This handler and the lifecycle handlers below it only record: each adds a label to
        /// HubConnectionEvents and writes it with a timestamp to the logger when one is set.
        /// </summary>
        private void ProjectHubReconnected()
        {
            var logMsg = "ProjectHubReconnected";
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }

        private void ProjectHubReconnecting()
        {
            var logMsg = "ProjectHubReconnecting";
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }

        /// <summary>
        /// Besides recording, this is the only lifecycle handler that acts on the connection.
        /// </summary>
        private void ProjectHubClosed()
        {
            var logMsg = "ProjectHubClosed";
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
            // _disconnecting is true only for a close requested through Disconnect(true). Any
            // other close of a started connection tears it down and builds a new one with fresh
            // proxies and handlers; a close from a failed start builds none, so an unreachable
            // server is tried once.
            if (!_disconnecting && Created)
            {
                // Passing false keeps the flag cleared, so a later unplanned close of the new
                // connection triggers another reconnect.
                Disconnect(false);
                // Cleared so that Created reflects only the new connection's start result, which
                // CreateConnectionAndProxies writes next.
                Created = false;
                // Runs inside the Closed handler, so the rebuild, including its blocking
                // StartListening call, completes before this handler returns.
                CreateConnectionAndProxies(SignalRCore);
            }
        }

        /// <summary>
        /// exception may be null, in which case only the label is recorded.
        /// </summary>
        private void ProjectHubError(Exception exception)
        {
            var logMsg = "ProjectHubError " + exception?.Message;
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }

        /// <summary>
        /// Logs the raw payload of every message the connection receives, including the hub
        /// notifications handled above.
        /// </summary>
        private void ProjectHubReceived(string message)
        {
            var logMsg = "ProjectHubReceived " + message;
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }

        private void ProjectHubConnectionSlow()
        {
            var logMsg = "ProjectHubConnectionSlow";
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }

        private void ProjectHubStateChanged(StateChange stateChange)
        {
            // Shows the new state's name, or nothing after the label when stateChange is null.
            var logMsg = string.Format("ProjectHubStateChanged {0}", stateChange?.NewState);
            SignalRCore.HubConnectionEvents.Add(logMsg);
            SignalRCore?.Logger?.WriteLine(string.Format("{0}: {1}", GetDateTime(), logMsg));
        }
    }
}
