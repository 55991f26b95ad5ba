/*
 * Extends the SDK integration base for a WPF client. It logs in and out through a modal
 * browser-login window, tracks the current team and project, and can open a SignalR notification
 * connection for the current project. The constructor subscribes handlers to team-change,
 * project-change, unauthorized and logout events, so later changes all pass through those
 * handlers. A project change resolves the project, switching teams if needed, and then creates or
 * reconnects SignalR. Exceptions added to ApiCore's list are copied into a local observable list
 * the UI can bind to.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Dormerio.Oidc.HttpHandler;
using CyleNo.Client.Integration.Login;
using CyleNo.Sdk.Api;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;

namespace CyleNo.Client.Integration
{
    public class IntegrationBase : CyleNo.Sdk.Api.IntegrationBase, INotifyPropertyChanged
    {
        private Guid _applicationId;
        private string _signalRLogFileName;
        public ObservableCollection<ExceptionMessage> ExceptionList { get; } = new ObservableCollection<ExceptionMessage>();
        public bool SignalREnableUIMessages { get; set; } = true;

        #region Initialization

        /// <summary>
        /// German is the default until the TranslationCultureInfo setter accepts another culture.
        /// </summary>
        private CultureInfo _translationCultureInfo = CultureInfo.CreateSpecificCulture("de-DE");

        public IntegrationBase(Guid applicationId, TextWriter logger = null, bool throwExceptions = false, string clientName = null, string clientVersion = null)
            : base(applicationId, logger, throwExceptions, clientName, clientVersion, true)
        {
            // Kept so LoginSettings can later be created for this application id in the connect
            // methods.
            _applicationId = applicationId;
            InitEventHandler();
        }



        /// <summary>
        /// Notification for client
        /// </summary>
        public SignalRCore SignalRCore { get; set; }
        /// <summary>
        /// Set to True if SignalRCore should be used.
        /// </summary>
        public bool UseSignalRCore { get; set; }
        /// <summary>
        /// Used to separate client applications in SignalR
        /// </summary>
        public string SignalRAppCode { get; set; }
        /// <summary>
        /// Optional logfile to log SignalR commands to file.
        /// </summary>
        public string SignalRLogFileName
        {
            get => _signalRLogFileName;
            set
            {
                // Null or empty leaves the previous name in place. A name containing any invalid
                // file-name character, such as a backslash in "logs\s.txt", is dropped without any
                // error.
                if (string.IsNullOrEmpty(value)) return;
                var invalidFileNamePathChars = Path.GetInvalidFileNameChars();
                var validFileName = invalidFileNamePathChars.All(c => !value.Contains(c));
                if (validFileName) _signalRLogFileName = value;
            }
        }
        #endregion

        #region Eventhandler
        private void InitEventHandler()
        {
            // The event handler is replaced before subscribing. ApiCore and its Connection must
            // already exist from the base constructor, or these subscriptions throw.
            EventHandlerCore = new EventHandlerCoreInteractive();
            EventHandlerCore.TeamChanged += EventHandlerCore_TeamChanged;
            EventHandlerCore.ProjectChanged += EventHandlerCore_ProjectChanged;
            EventHandlerCore.Unauthorized += EventHandlerCore_Unauthorized;
            ApiCore.ExceptionList.CollectionChanged += ExceptionList_CollectionChanged;
            ApiCore.Connection.ClientConnection.LoggedOut += ClientConnection_OnLoggedOut;
        }

        private void ClientConnection_OnLoggedOut(object sender, LogoutEventArgs e)
        {
            // A logout from the client connection is reported to listeners as an expired access
            // token.
            EventHandlerCore.OnExpiredAccesstoken(sender, new CyleNoEventArgs());
        }

        private void EventHandlerCore_TeamChanged(object sender, CyleNoEventArgs e)
        {
            // Returns early when the team is already current, which avoids a needless fetch and
            // log entry.
            if (CurrentTeam != null && CurrentTeam.Id == e.Id) return;
            LogMessage($"Team changed to {e.Id}");
            // Tries a direct lookup by id string first, then falls back to searching the full team
            // list.
            var team = ApiCore?.GetTeam(e.Id.ToString()) ?? ApiCore?.GetTeams()?.FirstOrDefault(t => t.Id == e.Id);
            if (team != null)
                CurrentTeam = team;
        }

        private void EventHandlerCore_ProjectChanged(object sender, CyleNoEventArgs e)
        {
            if (ApiCore == null) return;
            if (CurrentProject != null && CurrentProject.Id == e.Id) return;
            LogMessage($"Project changed to {e.Id}");
            DtoShortProject currentProject = null;
            // The team scan below sets CurrentTeam for each team it visits, which also calls
            // ApiCore.SetTeam. The original team is saved so it can be restored if nothing is
            // found.
            var previousTeam = CurrentTeam;
            // The current team session is searched only when one exists. Otherwise the project is
            // looked for across all teams.
            if (ApiCore.TeamSession != null)
                currentProject = ApiCore.Projects.GetProject(e.Id) ?? ApiCore.Projects.GetShortProjects()?.FirstOrDefault(p => p.Id == e.Id);
            if (currentProject == null)
            {
                //search project in all teams
                var teams = ApiCore.GetTeams();
                if (teams != null)
                {
                    foreach (var team in teams)
                    {
                        // Switches the active team so that GetShortProjects lists that team's
                        // projects.
                        CurrentTeam = team;
                        currentProject = ApiCore.Projects.GetShortProjects().FirstOrDefault(p => p.Id == e.Id);
                        if (currentProject != null)
                        {
                            break;
                        }
                    }
                }
            }
            // Unresolved projects leave CurrentTeam, CurrentProject and the SignalR connection
            // unchanged.
            if (currentProject == null)
            {
                // Restores the team that was current before the scan.
                CurrentTeam = previousTeam;
                return;
            }
            CurrentProject = currentProject;
            // Runs after CurrentTeam has settled on the team where the project was found, so
            // SignalR joins that team and project.
            CreateSignalRCore(CurrentProject.Id);

        }

        private void EventHandlerCore_Unauthorized(object sender, CyleNoEventArgs e)
        {
            // Setting CurrentTeam to null also calls ApiCore.SetTeam(null) through the property
            // setter.
            CurrentTeam = null;
            CurrentProject = null;
            SignalRCore?.Disconnect(closeLogger: true);
            SignalRCore = null;
        }



        /// <summary>
        /// Handles the CollectionChanged event of the ExceptionList.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void ExceptionList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are copied. Removals or resets on ApiCore's list are not reflected in
            // the local list.
            if (e.Action != NotifyCollectionChangedAction.Add) return;
            if (e.NewItems == null || !(e.NewItems.Count > 0)) return;
            foreach (var item in e.NewItems)
                if (item is ExceptionMessage exceptionMessage)
                {
                    ExceptionList.Add(exceptionMessage);
                }
        }
        #endregion

        #region Login / Logout
        public bool ConnectWithRememberMe()
        {
            var loginSettings = new LoginSettings(Logger, _applicationId);
            // Uses the server name saved in LoginSettings for this application id.
            return ConnectWithSingleSignOn(loginSettings.ServerName, false, default(CancellationToken));
        }

        

        public Task<HttpStatusCode> ConnectAsync(object parent = null)
        {
            // Holding both left Ctrl and left Shift opens the window built with this integration
            // and its settings. Otherwise the window runs browser single sign-on through ApiCore.
            var modifierPressed = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift);
            var loginSettings = new LoginSettings(Logger, _applicationId);
            AuthenticationWindow authenticationWindow = modifierPressed
                ? new AuthenticationWindow(this, loginSettings)
                : new AuthenticationWindow(ct => ApiCore.ConnectWithSingleSignOnAsync(loginSettings.ServerName, true, ct));
            // The owner can be a WPF Window or a native window handle. With any other parent the
            // dialog has no owner.
            if (parent is Window window)
                authenticationWindow.Owner = window;
            else if (parent is nint windowHandle)
            {
                // The helper is created only to assign the native owner handle to the dialog.
                new System.Windows.Interop.WindowInteropHelper(authenticationWindow) { Owner = windowHandle };
            }

            authenticationWindow.App.Text = $"{ClientConnection.Config.ClientName} is waiting for Browser login...";
            // ShowDialog blocks until the window closes, so this method completes synchronously
            // and wraps the result with Task.FromResult.
            authenticationWindow.ShowDialog();
            if (authenticationWindow.Result == HttpStatusCode.OK)
            {
                // The session state is updated only on an OK result. Any other status returns
                // without changing ServerName, DtoUser or the team.
                ServerName = loginSettings.ServerName;
                DtoUser = ApiCore.ValidateToken(loginSettings.ServerName);
                SetFirstCurrentTeam();
            }
            
            return Task.FromResult(authenticationWindow.Result);
        }

        public override bool ConnectWithAccessTokenAndServerName(string accessToken, string serverName)
        {
            if (base.ConnectWithAccessTokenAndServerName(accessToken, serverName))
            {
                SetFirstCurrentTeam();
                return true;
            }
            // If the token does not connect, this falls back to single sign-on against the
            // currently stored ServerName.
            var success = ConnectWithSingleSignOn(ServerName, true, default(CancellationToken));
            if (success) SetFirstCurrentTeam();
            return success;
        }

        public Task<HttpStatusCode> DisconnectAsync(object parent = null)
        {
            // The window runs the CancellationToken overload, which closes SignalR before the base
            // logout.
            var authenticationWindow = new AuthenticationWindow(ct => DisconnectAsync(ct));
            if (parent is Window window)
                authenticationWindow.Owner = window;
            else if (parent is nint windowHandle)
            {
                new System.Windows.Interop.WindowInteropHelper(authenticationWindow) { Owner = windowHandle };
            }

            authenticationWindow.App.Text = $"{ClientConnection.Config.ClientName} is waiting for Browser logout...";
            authenticationWindow.ShowDialog();
            return Task.FromResult(authenticationWindow.Result);
        }

        public override async Task<HttpStatusCode> DisconnectAsync(CancellationToken ct)
        {
            // SignalR is closed and cleared before the base disconnect, so no notification
            // connection remains for the ended session.
            SignalRCore?.Disconnect(closeLogger: true);
            SignalRCore = null;
            return await base.DisconnectAsync(ct);
        }

        #endregion

        public override void SetTeam(string slugOrId)
        {
            // A non-GUID value is treated as a slug and resolved to an id. An unknown slug makes
            // this a silent no-op.
            if (!Guid.TryParse(slugOrId, out var teamId))
            {
                var team = ApiCore.GetTeam(slugOrId);
                if (team == null) return;
                teamId = team.Id;
            }
            // The change is raised as an event, so EventHandlerCore_TeamChanged performs the
            // actual lookup and assignment.
            EventHandlerCore.OnTeamChanged(new CyleNoEventArgs { Id = teamId });
        }
        private DtoClientTeam _currentTeam;
        public DtoClientTeam CurrentTeam
        {
            get => _currentTeam;
            set
            {
                // ApiCore is updated only when the team id actually changes. Clearing the team
                // passes a null slug.
                if (!AreTeamsEqual(_currentTeam, value))
                {
                    _currentTeam = value;
                    ApiCore.SetTeam(value?.Slug);
                }
            }
        }

        /// <summary>
        /// Compares teams by Id only. Two nulls count as equal, null against non-null does not, and
        /// two distinct objects with the same Id are equal.
        /// </summary>
        public static bool AreTeamsEqual(DtoClientTeam t1, DtoClientTeam t2)
        {
            if (t1 == null && t2 != null)
                return false;
            if (t1 != null && t2 == null)
                return false;
            if (t1 == null)
                return true;
            if (t1.Id == t2.Id)
                return true;
            return false;
        }


        public DtoShortProject CurrentProject { get; set; }
        public EventHandlerCore EventHandlerCore { get; private set; }
        public IntPtr OwnerWindowHandle { get; set; }

        public CultureInfo TranslationCultureInfo
        {
            get => _translationCultureInfo;
            set
            {
                // Cultures with an empty name, such as the invariant culture, or a name shorter
                // than two characters are ignored and the current culture is kept.
                if (string.IsNullOrEmpty(value?.Name) || value.Name.Length < 2)
                {
                }
                else
                {
                    _translationCultureInfo = value;
                }
            }
        }


        /// <summary>
        /// Fügt eine Exceptionmessage der ListCollection hinzu.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="caller"></param>
        public void AddExceptionMessage(Exception ex, [CallerMemberName]string caller = "")
        {
            // The caller defaults to the calling member's name through CallerMemberName.
            var exceptionMessage = new ExceptionMessage { Exception = ex, Caller = caller };
            ExceptionList.Add(exceptionMessage);
        }

        private void CreateSignalRCore(Guid projectId)
        {
            // Does nothing unless UseSignalRCore is set.
            if (!UseSignalRCore) return;
            if (string.IsNullOrEmpty(SignalRAppCode))
            {
                // A missing SignalRAppCode is recorded in the exception list instead of being
                // thrown, and no connection is made.
                var exceptionMessage = new ExceptionMessage { Caller = "CreateSignalRCore", Exception = new NullReferenceException("SignalRAppCode") };
                ExceptionList.Add(exceptionMessage);
            }
            else if (SignalRCore != null)
            {
                // An existing connection is reused and moved to the new team and project rather
                // than rebuilt.
                SignalRCore.Reconnect(CurrentTeam, projectId);
            }
            else
            {
                SignalRCore = new SignalRCore(ServerName, CurrentTeam, projectId, SignalRAppCode,
                    SignalRLogFileName, ApiCore.Connection, EventHandlerCore, SignalREnableUIMessages);
            }
        }
        #region INotifyPropertyChanged Member

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The property name defaults to the calling member's name, so property setters can
            // call this without arguments.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
