/*
 * Builds one HttpClient per connection and caches it, using an authenticating handler when an
 * Authenticator is set and default headers taken from the configuration. Setting Authenticator
 * disposes the cached client, so the next GetHttpClient call rebuilds it around the new
 * authenticator. LoggedOut events from the authenticating handler are passed on through this
 * connection's LoggedOut event. Tokens are read and written through a token repository, which
 * Clone shares rather than copies.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Dormerio.Oidc.Common;
using Dormerio.Oidc.HttpHandler;

namespace CyleNo.LightCaseClient.Support
{
    public class ClientConnection
    {
        private readonly ClientConfiguration _configuration;
        private readonly IAuthTokenRepository _tokenRepository;

        private IAuthenticator _authenticator;
        /// <summary>
        /// Null until GetHttpClient first runs, and set back to null whenever Authenticator is
        /// assigned.
        /// </summary>
        private HttpClient _httpClient;
        private HttpClientHandler _httpClientHandler;

        private const string ProductClientName = "allplan";

        /// <summary>
        /// Shared instance built from the default configuration, with its own token repository.
        /// </summary>
        public static readonly ClientConnection Default = new ClientConnection(ClientConfiguration.Default);

        public event EventHandler<LogoutEventArgs> LoggedOut;

        public IAuthenticator Authenticator
        {
            get { return _authenticator;}
            set
            {
                _authenticator = value;
                // Unhooks the old handler before the client is dropped, so a discarded handler can
                // no longer raise LoggedOut on this connection.
                if (_httpClientHandler is AuthenticatingHttpClientHandler prevClientHandler)
                {
                    prevClientHandler.LoggedOut -= this.OnLoggedOut;
                }
                _httpClient?.Dispose();
                _httpClient = null;
            }
        }
        public ClientConfiguration Config => _configuration;

        public IAuthTokenRepository TokenRepository => _tokenRepository;
        /// <summary>
        /// Blocks until the repository fetch completes and returns only the access token.
        /// </summary>
        public string AuthorizationAccessToken => _tokenRepository.FetchAsync().ConfigureAwait(continueOnCapturedContext:false).GetAwaiter().GetResult().AccessToken;

        [Obsolete("Should not be used as all authentication should be handled internally by SDK. If you see the usage in code, it's a potential bug.")]
        public string AuthorizationTokenType => "Bearer";

        public ClientConnection(ClientConfiguration configuration, IAuthTokenRepository tokenRepository)
        {
            _configuration = configuration;
            _tokenRepository = tokenRepository;
        }

        public ClientConnection(ClientConfiguration configuration)
        : this(configuration, new AuthTokenRepository(ProductClientName, ProductClientName)) {}

        public HttpClient GetHttpClient()
        {
            // The client and its headers are built once and then reused until Authenticator
            // changes.
            if (this._httpClient == null)
            {
                 if (Authenticator == null)
                {
                    _httpClientHandler = new HttpClientHandler();
                }
                else
                {
                    AuthenticatingHttpClientHandler httpClientHandler = new AuthenticatingHttpClientHandler(Authenticator, "Bearer");
                    httpClientHandler.LoggedOut += this.OnLoggedOut;

                    _httpClientHandler = httpClientHandler;
                }
                
                // Set on both handler kinds, so requests can present the process's system
                // credentials when a server asks for them.
                _httpClientHandler.Credentials = CredentialCache.DefaultCredentials;

                this._httpClient = new HttpClient(_httpClientHandler);
                // Config.Timeout is read as milliseconds, so 30000 gives a 30-second timeout.
                this._httpClient.Timeout = TimeSpan.FromMilliseconds(this.Config.Timeout);
                if (!string.IsNullOrEmpty(this.Config.Accept))
                {
                    this._httpClient.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue(this.Config.Accept));
                }
                if (!string.IsNullOrEmpty(this.Config.ClientName))
                {
                    this._httpClient.DefaultRequestHeaders.Add("X-Client-Name", this.Config.ClientName);
                }
                if (!string.IsNullOrEmpty(this.Config.ClientVersion))
                {
                    this._httpClient.DefaultRequestHeaders.Add("X-Client-Version", this.Config.ClientVersion);
                }
            }
            return this._httpClient;
        }

        private void OnLoggedOut(object sender, LogoutEventArgs e)
        {
            // Forwards the handler as sender, not this connection.
            this.LoggedOut?.Invoke(sender, e);
        }

        public void StoreTokens(string accessToken, string rememberMeToken)
        {
            TaskHelpers.RunSync(() => this.StoreTokensAsync(accessToken, rememberMeToken));
        }

        public async Task StoreTokensAsync(string accessToken, string rememberMeToken)
        {
            // Keeps the stored identity token and replaces only the access and remember-me tokens.
            var authToken = await _tokenRepository.FetchAsync().ConfigureAwait(continueOnCapturedContext:false);
            await _tokenRepository.SaveAsync(new AuthToken(authToken.IdentityToken, accessToken, rememberMeToken)).ConfigureAwait(continueOnCapturedContext:false);
        }

        public ClientConnection Clone()
        {
            // The configuration is copied so changes to it stay local, but the same repository
            // object is passed, so tokens saved through the clone are visible here too.
            return new ClientConnection((ClientConfiguration)this._configuration.Clone(), this._tokenRepository);
        }
    }
}
