// Stand-in for the maker's OIDC client library (see Common.cs): the sign-in flows and the HTTP
// handler that adds the bearer token.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Dormerio.Oidc.Common;

namespace Dormerio.Oidc.Web
{
    public class WebOidcSettings : OidcSettings
    {
        public WebOidcSettings(string authority, string scope, string clientId) : base(authority, scope, clientId)
        {
        }
    }

    /// <summary>
    /// Interactive sign-in. The browser step is not rebuilt: the authorize endpoint is asked
    /// directly for a code, which is then exchanged at the token endpoint.
    /// </summary>
    public class WebAuthenticationAdapter : IAuthenticationAdapter
    {
        public WebAuthenticationAdapter(WebOidcSettings settings)
        {
            Settings = settings;
        }

        public OidcSettings Settings { get; }

        public async Task<Dictionary<string, string>> GetLoginGrantAsync(HttpClient httpClient, CancellationToken cancellationToken)
        {
            var url = $"{Settings.AuthorizeEndpoint}?response_type=code&client_id={Uri.EscapeDataString(Settings.ClientId)}&scope={Uri.EscapeDataString(Settings.Scope)}";
            using (var response = await httpClient.GetAsync(url, cancellationToken))
            {
                response.EnsureSuccessStatusCode();
                using (var json = JsonDocument.Parse(await response.Content.ReadAsStringAsync()))
                    return new Dictionary<string, string> { ["grant_type"] = "authorization_code", ["code"] = json.RootElement.GetProperty("code").GetString() };
            }
        }
    }
}

namespace Dormerio.Oidc.DirectAccessGrant
{
    public class DirectAccessGrantOidcSettings : OidcSettings
    {
        public DirectAccessGrantOidcSettings(string authority, string scope, string clientId, string clientSecret) : base(authority, scope, clientId, clientSecret)
        {
        }
    }

    /// <summary>
    /// Sign-in with user name and password (the password grant).
    /// </summary>
    public class DirectAccessGrantAuthenticationAdapter : IAuthenticationAdapter
    {
        private string _login;
        private string _password;

        public DirectAccessGrantAuthenticationAdapter(DirectAccessGrantOidcSettings settings)
        {
            Settings = settings;
        }

        public OidcSettings Settings { get; }

        public DirectAccessGrantAuthenticationAdapter SetCredentials(string login, string password)
        {
            _login = login;
            _password = password;
            return this;
        }

        public Task<Dictionary<string, string>> GetLoginGrantAsync(HttpClient httpClient, CancellationToken cancellationToken)
        {
            if (_login == null)
                throw new HttpRequestException("No credentials were given for the sign-in.");
            return Task.FromResult(new Dictionary<string, string> { ["grant_type"] = "password", ["username"] = _login, ["password"] = _password });
        }
    }
}

namespace Dormerio.Oidc.HttpHandler
{
    public class LogoutEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Adds "{scheme} {access token}" to every request; on 401 it gets a new token once and
    /// repeats the request, and raises LoggedOut when that fails.
    /// </summary>
    public class AuthenticatingHttpClientHandler : HttpClientHandler
    {
        private readonly IAuthenticator _authenticator;
        private readonly string _scheme;

        public event EventHandler<LogoutEventArgs> LoggedOut;

        public AuthenticatingHttpClientHandler(IAuthenticator authenticator, string scheme)
        {
            _authenticator = authenticator;
            _scheme = scheme;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = (await _authenticator.TokenRepository.FetchAsync()).AccessToken;
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue(_scheme, token);

            var response = await base.SendAsync(request, cancellationToken);
            if (response.StatusCode != HttpStatusCode.Unauthorized) return response;

            token = await _authenticator.RefreshTokenAsync(cancellationToken);
            if (string.IsNullOrEmpty(token))
            {
                LoggedOut?.Invoke(this, new LogoutEventArgs());
                return response;
            }
            response.Dispose();
            request.Headers.Authorization = new AuthenticationHeaderValue(_scheme, token);
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
