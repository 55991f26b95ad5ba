/*
 * Serves as the root object of the client. It owns the Connection to the server, an optional
 * TeamSession for team-scoped routes, an optional logger, and the error policy every wrapper uses.
 * Constructors adopt an existing connection (with or without a team), build a new one from an
 * application id or a guest client id, or share another core's connection and team. The connect
 * methods set Connection.Host and authorize; SetTeam then creates or switches the TeamSession that
 * team-scoped calls here and in the wrappers depend on. Errors pass through AddExceptionMessage,
 * which rethrows when ThrowExceptions is set and otherwise appends to ExceptionList while the
 * method returns a fallback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CyleNo.LightCaseClient;
using CyleNo.Sdk.Api.Wrapper;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.DormerioShop;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.Content;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Api
{
    /// <summary>
    /// Core entrypoint of API for client-applications
    /// </summary>
    public class Core
    {
        /// <summary>
        /// Backing fields for the wrapper sections below; each stays null until its property is
        /// first read.
        /// </summary>
        private Issues _issues;
        private DtObjects _dtObjects;
        private Projects _projects;
        private Objects _objects;
        private Divisions _divisions;
        private Structures _structures;
        private Attachments _attachments;
        private Services _services;
        private DtoConnection _dtoConnections;
        private GeometryTemplate _template;
        private Catalogs _catalogs;
        private Attributes _attributes;

        /// <summary>
        /// Forwards to the Attributes wrapper, creating that wrapper on first use.
        /// </summary>
        [Obsolete("Use CyleNo.Sdk.Api.Attributes.Get")]
        public DtoFreeAttribute GetAttribute(Guid attributeId)
        {
            return Attributes.Get(attributeId);
        }

        /// <summary>
        /// Reads the attribute topology from the content scope when tenant is true or no team is
        /// set, and from the team's scope otherwise. On an HTTP error it returns an empty topology
        /// rather than null, unless AddExceptionMessage rethrows.
        /// </summary>
        public DtoAttributeTopology GetAttributes(bool tenant = false)
        {
            try
            {
                var uri = (tenant || TeamSession == null) ? Connection.Host + "/v2/content/freeattributes?topology=true" : Connection.Host + "/v2/" + TeamSession.TeamSlug + "/freeattributes?topology=true";
                return Connection.ClientConnection.RestGet<DtoAttributeTopology>(uri);
            }
            catch (HttpRestException tre)
            {
                Logger?.WriteLine(tre.Message);
                AddExceptionMessage(tre);
                return new DtoAttributeTopology();
            }
        }

        /// <summary>
        /// Collects the errors recorded by AddExceptionMessage when ThrowExceptions is false.
        /// Nothing here clears it, so entries accumulate across calls; being observable, it
        /// notifies bound views of each addition.
        /// </summary>
        public ObservableCollection<ExceptionMessage> ExceptionList { get; } = new ObservableCollection<ExceptionMessage>();

        /// <summary>
        /// Null until a team is chosen through the team constructor, the copy constructor or
        /// SetTeam; wrappers read its TeamSlug for team-scoped routes.
        /// </summary>
        internal TeamSession TeamSession { get; private set; }

        internal Connection Connection { get; }
                
        /// <summary>
        /// Optional; writes here and in Attributes use the null-conditional operator, so a null
        /// logger just suppresses those messages.
        /// </summary>
        internal TextWriter Logger
        {
            get;
            set;
        }

        /// <summary>
        /// When true, AddExceptionMessage rethrows instead of recording, so callers see exceptions
        /// instead of the fallback return values.
        /// </summary>
        internal bool ThrowExceptions { get; set; }

        /// <summary>
        /// create tenant context
        /// </summary>
        /// <param name="connection">connection to server</param>
        /// <param name="teamSlug">context</param>
        /// <param name="logger">optional textwriter to log messages</param>
        /// <param name="throwExceptions"></param>
        public Core(Connection connection, string teamSlug, TextWriter logger = null, bool throwExceptions = false)
        {
            // Builds the team session during construction, passing the connection's current host
            // and client, so team-scoped routes are usable right away.
            Connection = connection;
            ThrowExceptions = throwExceptions;
            Logger = logger;
            TeamSession = new TeamSession(connection.Host, teamSlug, connection.ClientConnection, logger);
        }

        /// <summary>
        /// create api-core to access content-plattform, admin and plugin products
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="throwExceptions"></param>
        public Core(Connection connection, bool throwExceptions = false)
        {
            // Leaves TeamSession and Logger null, so GetAttributes falls back to the content scope
            // and team-scoped calls need SetTeam first.
            Connection = connection;
            ThrowExceptions = throwExceptions;
        }

        /// <summary>
        /// Create the core for all operations
        /// </summary>
        /// <param name="applicationId">id for the calling application</param>
        /// <param name="logger">optional textwriter to log messages</param>
        /// <param name="throwExceptions"></param>
        /// <param name="clientName"></param>
        /// <param name="clientVersion"></param>
        /// <param name="keepTokens"></param>
        public Core(Guid applicationId, TextWriter logger = null, bool throwExceptions = false, string clientName = null, string clientVersion = null, bool keepTokens = true)
        {
            // The new connection is keyed by MachineId; the connect methods below then set its
            // host and authorize it.
            Connection = new Connection(MachineId, clientName, clientVersion, keepTokens)
            {
                ApplicationId = applicationId
            };

            ThrowExceptions = throwExceptions;
            // The connection receives the same writer as the core, so both log to one place.
            Connection.Loggger = logger;
            Logger = logger;
        }

        /// <summary>
        /// create api for guest
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="applicationId"></param>
        /// <param name="logger"></param>
        /// <param name="throwExceptions"></param>
        /// <param name="clientName"></param>
        /// <param name="clientVersion"></param>
        public Core(Guid clientId, Guid applicationId, TextWriter logger = null, bool throwExceptions = false, string clientName = null, string clientVersion = null)
        {
            // The connection is tied to the guest's client id. Token keeping is always enabled
            // here.
            Connection = new Connection(clientId, clientName, clientVersion, true)
            {
                ApplicationId = applicationId
            };

            ThrowExceptions = throwExceptions;
            Connection.Loggger = logger;
            Logger = logger;
        }

        /// <summary>
        /// Create secondary core with same connection and teamslug
        /// </summary>
        /// <param name="core"></param>
        /// <param name="logger"></param>
        /// <param name="throwExceptions"></param>
        public Core(Core core, TextWriter logger = null, bool throwExceptions = false)
        {
            // Shares the same Connection and TeamSession instances, while the logger,
            // ThrowExceptions and ExceptionList belong to this core. A later SetTeam that assigns
            // a new session affects only the core it is called on.
            Connection = core.Connection;
            ThrowExceptions = throwExceptions;
            TeamSession = core.TeamSession;
            Logger = logger;
        }

        /// <summary>
        /// caller defaults to the calling member's name through CallerMemberName, though the
        /// connection-related methods here pass explicit names. When ThrowExceptions is set, the
        /// exception is rethrown and nothing is recorded.
        /// </summary>
        internal void AddExceptionMessage(Exception ex, [CallerMemberName]string caller = "")
        {
            if (ThrowExceptions)
            {
                throw ex;
            }

            ExceptionMessage exceptionMessage = new ExceptionMessage()
            {
                Exception = ex,
                Caller = caller
            };

            ExceptionList.Add(exceptionMessage);
        }

        /// <summary>
        /// sign out
        /// </summary>
        /// <param name="ct">token to control the disonnect process</param>
        /// <returns></returns>
        public async Task<HttpStatusCode> DisconnectAsync(CancellationToken ct)
        {
            // A ConnectionException is recorded under "Disconnect" and reported as Unauthorized;
            // other exceptions propagate to the caller.
            try
            {
                return await Connection.DisconnectAsync(ct);
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "Disconnect");
                return HttpStatusCode.Unauthorized;
            }
        }

        /// <summary>
        /// Connect with an access token
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="accessToken"></param>
        /// <param name="cancellationToken"></param>
        public async Task ConnectWithAccessTokenAsync(string serverName, string accessToken, CancellationToken cancellationToken = default)
        {
            // Nothing is caught here, so failures reach the caller regardless of ThrowExceptions;
            // the host stays changed even if authorization fails.
            Connection.Host = serverName;
            await Connection.AuthorizeViaAccessTokenAsync(accessToken, cancellationToken);
        }

        /// <summary>
        /// Connect with single sign on
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="openBrowserIfNeeded"></param>
        /// <param name="cancellationToken"></param>
        public async Task<HttpStatusCode> ConnectWithSingleSignOnAsync(string serverName, bool openBrowserIfNeeded, CancellationToken cancellationToken = default)
        {
            // Every failure, connection-specific or not, is recorded and reported as Unauthorized;
            // the host stays set even when authorization fails.
            try
            {
                Connection.Host = serverName;
                return await Connection.AuthorizeViaSingleSignOnAsync(openBrowserIfNeeded, cancellationToken);
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "ConnectWithSingleSignOn");
                return HttpStatusCode.Unauthorized;
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "ConnectWithSingleSignOn");
                return HttpStatusCode.Unauthorized;
            }
        }

        /// <summary>
        /// Connect with user credentials
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal HttpStatusCode ConnectWithLoginPassword(string serverName, string login, string password)
        {
            try
            {
                Connection.Host = serverName;
                // TaskHelpers.RunSync runs the asynchronous login synchronously, so this call
                // blocks until authorization completes.
                return TaskHelpers.RunSync(() => Connection.AuthorizeViaLoginPasswordAsync(login, password));
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "ConnectWithLoginPassword");
                return HttpStatusCode.Unauthorized;
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "ConnectWithLoginPassword");
                return HttpStatusCode.Unauthorized;
            }
        }

        /// <summary>
        /// Validation of current token identity
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns>null if session cannot be established</returns>
        public DtoUserOverview ValidateToken(string serverName)
        {
            try
            {
                Connection.Host = serverName;
                TokenInfoResponse tokenInfo = Connection.GetTokenInfo();

                // User info is fetched only when the token info names a user; a missing token info
                // or an empty UserId returns null without a second request.
                return tokenInfo == null || string.IsNullOrEmpty(tokenInfo.UserId) ? null : Connection.GetUserInfo();
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "ValidateToken");
                return null;
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "ValidateToken");
                return null;
            }
        }

        public TokenInfoResponse GetTokenInfo()
        {
            try
            {
                return Connection.GetTokenInfo();
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetTokenInfo");
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "GetTokenInfo");
            }
            
            // Reached only after an exception was recorded, because a successful call returns from
            // inside the try.
            return null;
        }

        /// <summary>
        /// Removes the hyphens from the default Guid text, so the 36-character form becomes 32 hex
        /// characters.
        /// </summary>
        public string Application => Connection.ApplicationId.ToString().Replace("-", "");
       
        /// <summary>
        /// Get a cross-token to acces plug ins an so on
        /// </summary>
        /// <returns></returns>
        public string RequestCrossToken()
        {
            // Not wrapped in try/catch, so failures propagate to the caller; a null response
            // yields null.
            AuthenticationCrossTokenResponse crossToken = Connection.RequestCrossToken();
            return crossToken?.CrossToken;
        }

        /// <summary>
        /// Get user information for the current session
        /// </summary>
        /// <returns></returns>
        public DtoUserOverview GetUserInfo()
        {
            try
            {
                return Connection.GetUserInfo();
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "GetUserInfo");
                return null;
            }
        }

        /// <summary>
        /// Retrieves a list of subscriptions available for the current team or client context.
        /// </summary>
        /// <returns></returns>
        public DtoShopSubscriptionResponse GetSubscriptions()
        {
            try
            {
                // Without a team session this returns null instead of failing; only
                // ConnectionException is caught.
                return TeamSession?.GetSubscriptions();
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetSubscriptions");
                return null;
            }
        }
        
        /// <summary>
        /// Same as above for a given team id and subscription; returns null when no team session
        /// exists.
        /// </summary>
        public List<DtoAccountSetting> GetSubscriptions(Guid teamId, string subscription)
        {
            try
            {
                return TeamSession?.GetSubscriptions(teamId, subscription);
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetSubscriptions");
                return null;
            }
        }

        /// <summary>
        /// Validates if a subscription is available for a client or client team.
        /// </summary>
        /// <param name="subscription">the productID of the subscription</param>
        /// <returns></returns>
        public HttpStatusCode ValidateSubscription(string subscription)
        {
            try
            {
                // Requires a team session; after a recorded ConnectionException, the exception's
                // own status code is returned.
                return TeamSession.ValidateSubscription(subscription);
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "ValidateSubscription");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Gets a list of settings for an account.
        /// </summary>
        /// <returns></returns>
        public JArray GetAccountSettings()
        {
            try
            {
                // Requires a team session; a ConnectionException is recorded and yields null.
                return TeamSession.GetAccountSettings();
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetAccountSettings");
                return null;
            }
        }

        /// <summary>
        /// get list of teams for all teams of user
        /// </summary>
        /// <returns></returns>
        public List<DtoClientTeam> GetTeams()
        {
            try
            {
                // Only ConnectionException is caught; other exceptions propagate.
                return Connection.GetTeams();
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetTeams");
                return null;
            }
        }

        /// <summary>
        /// get a team based on id or slug
        /// </summary>
        /// <param name="slugOrId"></param>
        /// <returns></returns>
        public DtoClientTeam GetTeam(string slugOrId)
        {
            try
            {
                return Connection.GetTeam(slugOrId);
            }
            catch (ConnectionException cex)
            {
                AddExceptionMessage(cex, "GetTeam");
                return null;
            }
        }

        /// <summary>
        /// With a team session, switching is delegated to SetCurrentTeam and its result is
        /// returned. Otherwise the team is looked up by id and a new session is built from its
        /// slug; the result is false when no team is found, and any exception is recorded and also
        /// gives false.
        /// </summary>
        public bool SetTeam(Guid id)
        {
            try
            {
                if (TeamSession != null)
                    return TeamSession.SetCurrentTeam(id.ToString());
                
                var dtoTeam = Connection.GetTeam(id.ToString());
                if (dtoTeam != null)
                    TeamSession = new TeamSession(Connection.Host, dtoTeam.Slug, Connection.ClientConnection, Logger);
                return TeamSession != null;
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "SetTeam");
                return false;
            }
        }

        /// <summary>
        /// Tries switching the existing session first. If there is no session, the slug is empty,
        /// or the switch reports failure, a new session is built from the slug.
        /// </summary>
        public bool SetTeam(string teamSlug)
        {
            try
            {
                if (TeamSession != null && !string.IsNullOrEmpty(teamSlug))
                {
                    bool success = TeamSession.SetCurrentTeam(teamSlug);
                    if (success) return true;
                }
                TeamSession = new TeamSession(Connection.Host, teamSlug, Connection.ClientConnection, Logger);
                // This is always true after the constructor succeeds. Failures surface only as
                // exceptions, which are recorded here.
                return TeamSession != null;
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "SetTeam");
                return false;
            }
        }

        /// <summary>
        /// retrives a division by the requested input type
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public DtoDivision SearchDivision(ImportType inputType, string identifier)
        {
            try
            {
                // Sends the ImportType member's name as the input-type string, so renaming a
                // member changes what the server receives.
                return Connection.SearchDivision(inputType.ToString(), identifier);
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "SearchDivision");
                return null;
            }
        }

        /// <summary>
        /// retrives divisions by the requested input type
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public List<DtoDivision> SearchDivisions(ImportType inputType, string identifier)
        {
            try
            {
                return Connection.SearchDivisions(inputType.ToString(), identifier);
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "SearchDivisions");
                return null;
            }
        }

        /// <summary>
        /// Get all divisions for context team or requestors account
        /// </summary>
        /// <returns></returns>
        public List<DtoDivision> GetDivisions()
        {
            try
            {
                return Connection.GetDivisions();
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "GetDivisions");
                return null;
            }
        }

        /// <summary>
        /// Retrieve a list of projects accessible by the customer
        /// </summary>
        /// <returns></returns>
        public List<DtoShortProject> GetProjects()
        {
            try
            {
                // Reads the project list directly through the client connection rather than the
                // Projects wrapper; any exception type is recorded here.
                var uri = Connection.Host + "/v2/projects/";
                return Connection.ClientConnection.RestGet<List<DtoShortProject>>(uri);
            }
            catch (Exception ex)
            {
                AddExceptionMessage(ex, "GetProjects");
                return null;
            }
        }

        #region Api wrapper sections

        /// <summary>
        /// Each wrapper is created with this core on first read and cached in its field, so later
        /// reads return the same instance.
        /// </summary>
        public Issues Issues => _issues ?? (_issues = new Issues(this));

        public DtObjects DtObjects => _dtObjects ?? (_dtObjects = new DtObjects(this));
        
        public Projects Projects => _projects ?? (_projects = new Projects(this));

        public Objects Objects => _objects ?? (_objects = new Objects(this));
        
        public Divisions Divisions => _divisions ?? (_divisions = new Divisions(this));
        
        public Structures Structures => _structures ?? (_structures = new Structures(this));
        
        public Attachments Attachments => _attachments ?? (_attachments = new Attachments(this));
        
        public Services Services => _services ?? (_services = new Services(this));

        public DtoConnection DtoConnection => _dtoConnections ?? (_dtoConnections = new DtoConnection(this));

        public GeometryTemplate GeometryTemplate => _template ?? (_template = new GeometryTemplate(this));

        public Catalogs Catalogs => _catalogs ?? (_catalogs = new Catalogs(this));

        public Attributes Attributes => _attributes ?? (_attributes = new Attributes(this));

        #endregion

        /// <summary>
        /// Static identifier of this machine from MachineIdentifier.Value; the application-id
        /// constructor uses it as the connection id.
        /// </summary>
        public static Guid MachineId => MachineIdentifier.Value;
    }

    /// <summary>
    /// Pairs a recorded exception with the member name that reported it; the debugger display shows
    /// both.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Exception: {Exception.Message} - Caller: {Caller}")]
    public struct ExceptionMessage
    {
        public Exception Exception { get; set; }
        public string Caller { get; set; }
    }
}
