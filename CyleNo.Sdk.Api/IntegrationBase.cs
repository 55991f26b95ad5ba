using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using CyleNo.LightCaseClient;
using CyleNo.LightCaseClient.Support;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;
using Newtonsoft.Json.Linq;
using Task = System.Threading.Tasks.Task;

namespace CyleNo.Sdk.Api
{
    /// <summary>
    /// The root class handling API access to the CyleNo-Webservices.
    /// </summary>
    public class IntegrationBase
    {
        /// <summary>
        /// Stays null until a ServerName assignment succeeds; if the configuration request fails,
        /// the previous value is kept.
        /// </summary>
        private string _serverName;
        /// <summary>
        /// Defaults to Prod and changes only when the server's configuration reports an environment
        /// name that parses into this enum.
        /// </summary>
        public CyleNoEnvironment CyleNoEnvironment { get; set; } = CyleNoEnvironment.Prod;

        /// <summary>
        /// the Constructor of the api class needs a logger wich can be either a custom logger or the default logger
        /// </summary>
        /// <param name="applicationId">that the application gets from the Administrators application settings if the application needs a login - this is not the ClientId</param>
        /// <param name="logger">Custom <see cref="TextWriter"/> to be used for logging purpose</param>
        /// <param name="throwExceptions">If true, every exception inside the DLL will be thrown by the system, else errors will be logged and ShowException class can be used for central error handling</param>
        /// <param name="clientName"></param>
        /// <param name="clientVersion"></param>
        /// <param name="keepTokens">If 'true', the previous tokens will be used, false will reset tokens for re-login</param>
        public IntegrationBase(Guid applicationId, TextWriter logger = null, bool throwExceptions = false, string clientName = null, string clientVersion = null, bool keepTokens = true)
        {
            // This overload passes keepTokens through to Core, so a caller can force a fresh login
            // instead of reusing stored tokens.
            ApiCore = new Core(applicationId, logger, throwExceptions, clientName, clientVersion, keepTokens);
            Logger = logger;
            // Runs in both constructors so a bundled WebView2 runtime folder next to the assembly
            // is found before any single sign-on browser is needed.
            CheckWebViewFixedVersion();
        }

        public IntegrationBase(Guid clientId, Guid applicationId, TextWriter logger = null, bool throwExceptions = false, string clientName = null, string clientVersion = null)
        {
            ApiCore = new Core(clientId, applicationId, logger, throwExceptions, clientName, clientVersion);
            Logger = logger;
            CheckWebViewFixedVersion();
        }
                
        public virtual bool ConnectWithAccessTokenAndServerName(string accessToken, string serverName)
        {
            // Blocks the calling thread until the async connect finishes; the result is always
            // true or false because the async version catches every exception.
            return TaskHelpers.RunSync(() => ConnectWithAccessTokenAndServerNameAsync(accessToken, serverName));
        }

        public virtual async Task<bool> ConnectWithAccessTokenAndServerNameAsync(string accessToken, string serverName)
        {
            try
            {
                // A null or empty token returns false before ServerName is set, so a rejected call
                // makes no configuration request.
                if (string.IsNullOrEmpty(accessToken))
                {
                    return false;
                }
                // Setting ServerName requests the server configuration and may change
                // CyleNoEnvironment, so it must happen before the core connects.
                ServerName = serverName;
                await ApiCore.ConnectWithAccessTokenAsync(serverName, accessToken);
                // The token counts as valid only when the server returns a user; a null user
                // leaves DtoUser unchanged.
                DtoUserOverview user = ApiCore.ValidateToken(serverName);
                if(user == null)
                {
                    return false;
                }
                DtoUser = user;
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including network errors, is handed to the core's exception
                // handling and becomes false, and no team is selected on this path.
                ApiCore.AddExceptionMessage(ex, nameof(ConnectWithAccessTokenAndServerName));
                return false;
            }
        }

        /// <summary>
        /// Connect with SSO by opening a browser if needed
        /// </summary>
        public virtual bool ConnectWithSingleSignOn(string serverName, bool openBrowserIfNeeded, CancellationToken cancellationToken = default(CancellationToken))
        {
            return TaskHelpers.RunSync(() => ConnectWithSingleSignOnAsync(serverName, openBrowserIfNeeded, cancellationToken));
        }

        /// <summary>
        /// Async connect with SSO by opening a browser if needed
        /// </summary>
        public virtual async Task<bool> ConnectWithSingleSignOnAsync(string serverName, bool openBrowserIfNeeded, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                ServerName = serverName;
                // Any status other than OK counts as failure, and DtoUser and the team are left
                // untouched.
                HttpStatusCode answer = await ApiCore.ConnectWithSingleSignOnAsync(ServerName, openBrowserIfNeeded, cancellationToken);
                if(answer == HttpStatusCode.OK)
                {
                    DtoUser = ApiCore.ValidateToken(ServerName);
                    // The team is picked only after the token has been validated, because GetTeams
                    // needs a connected session.
                    SetFirstCurrentTeam();
                }
                return answer == HttpStatusCode.OK;
            }
            catch(Exception e)
            {
                ApiCore.AddExceptionMessage(e, nameof(ConnectWithSingleSignOn));
                return false;
            }
        }

        internal void SetFirstCurrentTeam()
        {
            List<DtoClientTeam> myTeams = ApiCore.GetTeams();
            if (myTeams != null)
            {
                // Prefers the team flagged as the user's own and selects it by Id; otherwise it
                // falls back to the first team's slug. An empty list selects nothing.
                Guid? teamId = myTeams.FirstOrDefault(x => x.IsMyTeam)?.Id;
                if (teamId.HasValue)
                    SetTeam(teamId.ToString());
                else if (myTeams.Count > 0)
                    SetTeam(myTeams[0].Slug);
            }
        }

        /// <summary>
        /// The body is empty here, so the base class does not actually select a team.
        /// </summary>
        public virtual void SetTeam(string slugOrId)
        {
        }

        public HttpStatusCode Disconnect()
        {
            return TaskHelpers.RunSync(() => DisconnectAsync(CancellationToken.None));
        }

        public virtual async Task<HttpStatusCode> DisconnectAsync(CancellationToken ct)
        {
            // NoContent is returned when no core exists, which keeps it apart from the OK the
            // server sends on logout.
            HttpStatusCode status = HttpStatusCode.NoContent;
            if (ApiCore != null)
            {
                status = await ApiCore.DisconnectAsync(ct);
                // DtoUser is cleared only on OK, so a failed logout leaves the user shown as
                // signed in.
                if (status == HttpStatusCode.OK)
                    DtoUser = null;
            }
            return status;
        }

        #region Properties

        public TextWriter Logger { get; set; }

        public Core ApiCore { get; internal set; }

        public string WebView2FixedVersionRuntimePath { get; set; }
        

        /// <summary>
        /// Returns an empty string, never null, when no user is signed in or the name is missing.
        /// </summary>
        public string UserName => DtoUser?.FullName ?? "";

        public DtoUserOverview DtoUser { get; set; }

        /// <summary>
        /// Null while no team session exists; throws if ApiCore itself is null.
        /// </summary>
        public string TeamSlug => ApiCore.TeamSession?.TeamSlug;

        public ClientConnection ClientConnection => ApiCore.Connection?.ClientConnection;

        /// <summary>
        /// Method to log messages
        /// </summary>
        /// <param name="message">Text for logging</param>
        public void LogMessage(string message)
        {
            Logger?.WriteLine(message);
        }

        private bool CheckWebViewFixedVersion()
        {

            string exeDir = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).Directory?.FullName;
            // A path such as C:\App plus the suffix gives
            // C:\App\Microsoft.WebView2.FixedVersionRuntime. The separator is hard-coded as a
            // backslash.
            string webView2PathSub = exeDir + "\\Microsoft.WebView2.FixedVersionRuntime";
            if (Directory.Exists(webView2PathSub))
            {
                WebView2FixedVersionRuntimePath = webView2PathSub;
                return true;
            }

            return false;
        }

        public string ServerName
        {
            get => _serverName;
            set
            {
                try
                {
                    string configPath = value + "/v2/configurations";
                    // Uses the default client connection, because no authenticated connection
                    // exists before the server name is known.
                    var result = GenericProxies.RestGet<JObject>(ClientConnection.Default, configPath);
                    if (Enum.TryParse<CyleNoEnvironment>(result["Environment"].Value<string>(), out var environment))
                        this.CyleNoEnvironment = environment;
                    // Assigned only after the configuration request succeeds. An environment name
                    // that does not parse still stores the name and keeps the old environment.
                    _serverName = value;
                }
                catch (Exception ex)
                {
                    // Errors are handed to the core's exception handling instead of thrown, so a
                    // caller cannot tell from the property that the assignment failed.
                    ApiCore.AddExceptionMessage(ex, nameof(ServerName));
                }
            }
        }
        #endregion
    }
}
