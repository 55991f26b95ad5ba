/*
 * Signs a client in against an OIDC-protected server, then calls its v2 REST endpoints for the
 * user, teams and divisions over one shared ClientConnection. Host must be set first, since every
 * endpoint URL and every OIDC setting is built from it plus "/v2". The authorize methods install
 * an Authenticator on the ClientConnection. The SSO and login/password paths also start a timer
 * that repeats a silent SSO authorization before the token expires. REST failures are logged
 * through an optional lock-guarded TextWriter and rethrown as ConnectionException, and the
 * signed-in user's id is cached until a successful disconnect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using Dormerio.Oidc.Common;
using Dormerio.Oidc.DirectAccessGrant;
using Dormerio.Oidc.HttpHandler;
using Dormerio.Oidc.Web;
using CyleNo.LightCaseClient;
using CyleNo.LightCaseClient.Support;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using Microsoft.IdentityModel.Tokens;

namespace CyleNo.Sdk.Utilities.V2
{
    public class Connection : IConnection
    {
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        protected ClientConfiguration m_Config => _clientConnection.Config;
        private readonly ClientConnection _clientConnection;
        public ClientConnection ClientConnection => _clientConnection;
        /// <summary>
        /// Used without a trailing slash, since "/v2" is appended to it directly.
        /// </summary>
        protected string m_Host;

        public string Host
        {
            get => m_Host;
            set => m_Host = value;
        }
        
        protected TextWriter m_Log;
        /// <summary>
        /// Re-runs the silent SSO authorization. It is replaced on each successful authorization
        /// and cleared on disconnect.
        /// </summary>
        protected Timer m_Timer;
        /// <summary>
        /// Cached id of the signed-in user. Guid.Empty means it is not fetched yet, so GetUserId
        /// asks the server.
        /// </summary>
        protected Guid m_User;
        /// <summary>
        /// Serializes writes to m_Log, its replacement through Loggger and its final close, across
        /// threads.
        /// </summary>
        private readonly object _logLock = new object();

        public event EventHandler<EventArgs>? ConnectionLost;

        public Guid ApplicationId { get; set; }
        
        
        private const string Scope = "email profile openid";
        private const string ClientId = "your-oidc-client-id";

        public Connection(Guid clientId, string clientName = null, string clientVersion = null, bool keepTokens = true)
        {
            var configuration = ClientConfiguration.CreateDefaultConfiguration(clientName, clientVersion);
            // Keeps GET responses out of any local cache, so each call reads the server's current
            // data for the signed-in user.
            configuration.CacheLevel = RequestCacheLevel.NoCacheNoStore;
            // Later sent as the ClientIdClaim custom claim in AuthorizeAsync.
            configuration.AuthorizationClientId = clientId;
            
            // With keepTokens false, tokens are held in an InMemoryTokenRepository instead of the
            // repository ClientConnection uses by default.
            _clientConnection = keepTokens
                ? new ClientConnection(configuration)
                : new ClientConnection(configuration, new InMemoryTokenRepository());

            m_User = Guid.Empty;
        }


        /// <summary>
        /// Releases the refresh timer, then flushes and closes the log writer. Exceptions are
        /// swallowed because an exception escaping a finalizer ends the process.
        /// </summary>
        ~Connection()
        {
            try
            {
                m_Timer?.Dispose();
                if (m_Log == null) return;
                lock (_logLock)
                {
                    m_Log.Flush();
                    m_Log.Close();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Thread safe internal logging
        /// </summary>
        protected void Log(string message)
        {
            if (m_Log == null) return;

            lock (_logLock)
            {
                try
                {
                    m_Log.WriteLine(message);
                }
                catch (ObjectDisposedException exception)
                {
                    Trace.WriteLine(exception.Message);
                }
            }
        }

        private WebOidcSettings GetOidcSettings()
        {
            return new WebOidcSettings($"{m_Host}/v2", Scope, ClientId);
        }

        private DirectAccessGrantOidcSettings GetDirectOidcSettings()
        {
            return new DirectAccessGrantOidcSettings($"{m_Host}/v2", Scope, ClientId, string.Empty);
        }

        #region user

        public TokenInfoResponse GetTokenInfo()
        {
            // Validates the stored access token against the server's OIDC settings, then reads
            // user, application, audience and lifetime from its claims.
            var validator = new TokenValidator(GetOidcSettings());
            var token = TaskHelpers.RunSync(() =>
                validator.ValidateTokenAsync(_clientConnection.AuthorizationAccessToken));

            var response = new TokenInfoResponse
            {
                UserId = token.Subject != null
                    ? token.Subject.Substring(token.Subject.LastIndexOf(":") + 1)
                    : token.ImpersonateUserId()?.ToString(), //backwards compatibility
                ApplicationName = (token.ApplicationId() ?? Guid.Empty).ToString(), //Guid oder Name
                Audience = token.Audiences.FirstOrDefault(),
                ExpiresIn = (long) (token.ValidTo - DateTime.UtcNow).TotalSeconds
            };
            // The application id text, or Guid.Empty's text when the claim is missing, is assigned
            // as the client in the shared configuration.
            m_Config.AssignClient(response.ApplicationName);
            return response;
        }

        [Obsolete("Use SSO")]
        public AuthenticationCrossTokenResponse RequestCrossToken()
        {
            AuthenticationCrossTokenResponse response;
            var serviceUrl = $"{m_Host}/v2/cross-token";
            try
            {
                // Posts with no body and returns the server's response as the cross token.
                response = GenericProxies.RestPost<AuthenticationCrossTokenResponse, object>(_clientConnection,
                    serviceUrl, null);
            }
            catch (HttpRestException e)
            {
                Log($"Requesting cross token failed with exception: {e.Message}");
                throw new ConnectionException(e);
            }

            return response;
        }

        public async Task<HttpStatusCode> AuthorizeViaSingleSignOnAsync(bool openBrowserIfNeeded,
            CancellationToken cancellationToken = default)
        {
            var settings = GetOidcSettings();
            var authenticationAdapter = new WebAuthenticationAdapter(settings);
            return await AuthorizeAsync(openBrowserIfNeeded, authenticationAdapter, settings, cancellationToken);
        }

        public async Task<HttpStatusCode> AuthorizeViaLoginPasswordAsync(string login, string password)
        {
            // Signs out the current user first, so these credentials replace any existing session.
            await DisconnectAsync(CancellationToken.None); //switch user
            var settings = GetDirectOidcSettings();
            var authenticationAdapter = new DirectAccessGrantAuthenticationAdapter(settings).SetCredentials(login,
                password);
            // Passing true keeps LoginEnabled on while the credentials are used. AuthorizeAsync
            // turns it off again afterwards.
            return await AuthorizeAsync(true, authenticationAdapter, settings, CancellationToken.None);
        }

        public async Task AuthorizeViaAccessTokenAsync(string accessToken, CancellationToken cancellationToken)
        {
            // Unlike the other authorize paths, this one starts no refresh timer and sets no
            // custom claims.
            await ClientConnection.StoreTokensAsync(accessToken, string.Empty);
            var settings = GetDirectOidcSettings();
            var authenticationAdapter = new DirectAccessGrantAuthenticationAdapter(settings);

            _clientConnection.Authenticator = new Authenticator(authenticationAdapter, _clientConnection.TokenRepository);
        }

        private async Task<HttpStatusCode> AuthorizeAsync(bool openBrowserIfNeeded, IAuthenticationAdapter authenticationAdapter, OidcSettings settings,
            CancellationToken cancellationToken)
        {
            try
            {
                // The claims carry ApplicationId and the configured client id. If ApplicationId is
                // not set before authorizing, Guid.Empty's text is sent.
                _clientConnection.Authenticator = new Authenticator(authenticationAdapter, _clientConnection.TokenRepository)
                {
                    LoginEnabled = openBrowserIfNeeded,
                    CustomClaims = new Dictionary<string, string>
                    {
                        [TokenExtensions.ApplicationIdClaim] = ApplicationId.ToString(),
                        [TokenExtensions.ClientIdClaim] = _clientConnection.Config.AuthorizationClientId.ToString(),
                    }
                };
                // An empty token means authentication failed. It raises a ConnectionException
                // whose StatusCode is zero.
                var authToken = await _clientConnection.Authenticator.RefreshTokenAsync(cancellationToken);
                
                if (string.IsNullOrEmpty(authToken))
                {
                    Log($"Failed to authenticate via SSO.");
                    throw new ConnectionException();
                }

                // Stops any earlier refresh timer, so a re-authorization leaves a single timer
                // running.
                m_Timer?.Dispose();

                //compute the time interval for check token alive
                var checker = new TokenValidator(settings);
                // Fires at 80% of the remaining lifetime plus one second, used as both the first
                // delay and the period. For example, 300 s left gives 300 * 0.8 + 1 = 241 s. Each
                // firing re-authorizes and replaces this timer with one sized to the new token.
                var checkAlive = TimeSpan.FromSeconds((checker.GetExpirationDateTime(authToken) - DateTime.UtcNow).TotalSeconds * 0.8 + 1);
                m_Timer = new Timer(CheckConnectionSafe, null, checkAlive, checkAlive);
                return HttpStatusCode.OK;
            }
            finally
            {
                // Runs on success and on failure, so after this call the installed Authenticator
                // always has login disabled.
                _clientConnection.Authenticator.LoginEnabled = false;
            }
        }

        public async Task<HttpStatusCode> DisconnectAsync(CancellationToken ct)
        {
            try
            {
                _clientConnection.GetHttpClient().Dispose();
                // Logs out through the Authenticator when one is installed. Otherwise only the
                // token repository is reset.
                if (_clientConnection.Authenticator != null)
                {
                    await _clientConnection.Authenticator.LogoutAsync(ct);
                }
                else if (_clientConnection.TokenRepository != null)
                {
                    await _clientConnection.TokenRepository.ResetAsync();
                }
                
                Log("Successfully disconnect from " + m_Host);
            }
            catch (HttpRestException e)
            {
                Log($"Failed to savely disconnect with exception: {e.Message}");
                throw new ConnectionException(e);
            }
            catch (AuthenticationException)
            {
                // Returns early with Forbidden, leaving the timer running and the cached user id
                // in place.
                return HttpStatusCode.Forbidden;
            }
            if (m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
            Log($"Trying to savely disconnect from{m_Host}");
            // Clearing the cache makes the next GetUserId call ask the server again.
            m_User = Guid.Empty;
            return HttpStatusCode.OK;
        }

        public List<DtoClientTeam> GetTeams()
        {
            Log($"Trying to get teams from {m_Host}");

            var serviceUrl = $"{m_Host}/v2/teams";

            List<DtoClientTeam> result;
            try
            {
                result = GenericProxies.RestGet<List<DtoClientTeam>>(_clientConnection, serviceUrl);
            }
            catch (HttpRestException e)
            {
                Log($"Get teams failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }

            // A null body raises a ConnectionException without a status code, so its StatusCode is
            // zero.
            if (result == null)
                throw new ConnectionException("Get Teams failed.");
            Log($"Successfully received {result.Count} teams");
            return result;
        }

        public DtoClientTeam GetTeam(string slugOrId)
        {
            try
            {
                // slugOrId is placed in the path as given, without escaping.
                var serviceUrl = $"{m_Host}/v2/teams/{slugOrId}";
                return GenericProxies.RestGet<DtoClientTeam>(_clientConnection, serviceUrl);
            }
            catch (HttpRestException e)
            {
                Log($"Get team failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }
        }

        public DtoUserOverview GetUserInfo()
        {
            Log($"Trying to get teams from {m_Host}");
            try
            {
                var serviceUrl = $"{m_Host}/v2/user";

                var result = GenericProxies.RestGet<DtoUserOverview>(_clientConnection, serviceUrl);
                if (result == null)
                    throw new ConnectionException("no valid CyleNo UserInfo.");
                Log($"Successfully received {result.DisplayName}");
                // Caches the id so GetUserId can skip the request.
                m_User = result.Id;
                return result;
            }
            catch (HttpRestException e)
            {
                Log($"Get user failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }
        }

        public Guid GetUserId()
        {
            // Asks the server only while no id is cached.
            if (m_User == Guid.Empty)
                m_User = GetUserInfo().Id;
            return m_User;
        }

        #endregion

        #region division

        public DtoDivision SearchDivision(string inputType, string identifier)
        {
            // GetTeams is outside the try because it already converts its own HTTP failures to
            // ConnectionException.
            var teams = GetTeams();
            try
            {
                // The query is lazy, so teams are queried in order and requests stop at the first
                // team whose list is non-empty. Its first division is returned, or null when no
                // team has one. An HTTP failure for any queried team aborts the whole search.
                return teams.Select(team => m_Host + "/v2/" + team.Slug + "/divisions?inputtype=" + inputType +
                                            "&inputid=" + identifier)
                    .Select(serviceUrl => GenericProxies.RestGet<List<DtoDivision>>(_clientConnection, serviceUrl))
                    .Where(divisions => divisions.Count > 0).Select(divisions => divisions.First()).FirstOrDefault();
            }
            catch (HttpRestException e)
            {
                Log($"SearchDivision failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }
        }

        /// <summary>
        /// Searching Divisions in all teams, that correspond to a certain projectId.
        /// This is used to sync projectModels (Divisions) in different teams, which corresponds to one project.
        /// </summary>
        public List<DtoDivision> SearchDivisions(string inputType, string identifier)
        {
            var teams = GetTeams();
            var listDivisions = new List<DtoDivision>();
            try
            {
                // ToList forces one request per team, and empty lists are dropped.
                var multipleDivisionList = teams.Select(team => m_Host + "/v2/" + team.Slug + "/divisions?inputtype=" +
                                                                inputType + "&inputid=" + identifier)
                    .Select(serviceUrl => GenericProxies.RestGet<List<DtoDivision>>(_clientConnection, serviceUrl))
                    .Where(division => division.Count > 0).ToList();
                foreach (var divisionList in multipleDivisionList)
                foreach (var division in divisionList)
                {
                    // Keeps only divisions whose ProjectId text equals identifier exactly, in a
                    // case-sensitive ordinal comparison. For example, teams returning [d1] and []
                    // give [d1] when d1's ProjectId prints as identifier.
                    if (division.ProjectId.ToString() == identifier)
                        listDivisions.Add(division);
                }
            }
            catch (HttpRestException e)
            {
                Log($"SearchDivisions failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }

            return listDivisions;
        }

        /// <summary>
        /// Gets all Divisions that the actual user can access.
        /// In contrast to SearchDivisions, all users Divisions regardless of the team are retrieved.
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public List<DtoDivision> GetDivisions()
        {
            try
            {
                var serviceUrl = $"{m_Host}/v2/divisions";
                // A single request returns the user's divisions across all teams.
                return GenericProxies.RestGet<List<DtoDivision>>(_clientConnection, serviceUrl);
            }
            catch (HttpRestException e)
            {
                Log($"SearchDivisions failed with exception:{e.Message}");
                throw new ConnectionException(e);
            }
        }

        #endregion

        #region session

        public ITeamSession CreateTeamSession(string teamSlug)
        {
            // The session shares this ClientConnection and so its tokens. It receives the log
            // writer current now, so a later Loggger assignment does not replace the writer it was
            // given.
            var session = new TeamSession(m_Host, teamSlug, _clientConnection, Loggger);
            Log($"Successfully created v2 session for team {teamSlug}");
            return session;
        }

        #endregion

        #region utility

        public TextWriter? Loggger
        {
            get => m_Log;
            set
            {
                // Swapped under the lock, so a concurrent Log call writes wholly to either the old
                // writer or the new one.
                lock (_logLock)
                {
                    m_Log = value;
                }
            }
        }

        // ReSharper disable once InconsistentNaming
        protected void CheckConnection(object? state)
        {
            // Runs a silent SSO authorization synchronously. Unlike CheckConnectionSafe, it lets
            // exceptions reach the caller.
            TaskHelpers.RunSync(() => AuthorizeViaSingleSignOnAsync(false));
        }

        /// <summary>
        /// Timer callback that logs any failure of the silent authorization, because an exception
        /// escaping a timer callback on a thread-pool thread ends the process.
        /// </summary>
        private void CheckConnectionSafe(object? state)
        {
            try
            {
                TaskHelpers.RunSync(() => AuthorizeViaSingleSignOnAsync(false));
            }
            catch (Exception e)
            {
                Log($"Unable to refresh token: {e.Message}");
            }
        }

        [Obsolete("Not in use anymore")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public bool CloseAllConnections()
        {
            // Returns true and has no other effect.
            return true;
        }

        #endregion
    }
}
