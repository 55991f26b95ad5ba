// Stand-in for the maker's OIDC client library, which may not be used here: token stores, an
// authenticator that talks to the token endpoint under the authority, and a JWT reader. Only the
// members this SDK calls. The browser sign-in is not rebuilt (see Web.cs).
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net.Http;
using System.Security.Authentication;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Tokens;

namespace Dormerio.Oidc.Common
{
    public class AuthToken
    {
        public AuthToken(string identityToken, string accessToken, string rememberMeToken)
        {
            IdentityToken = identityToken;
            AccessToken = accessToken;
            RememberMeToken = rememberMeToken;
        }

        public string IdentityToken { get; }
        public string AccessToken { get; }

        /// <summary>
        /// The refresh token: while it is stored, a new access token needs no sign-in.
        /// </summary>
        public string RememberMeToken { get; }
    }

    public interface IAuthTokenRepository
    {
        /// <summary>
        /// Never null: with nothing stored, a token whose parts are all null.
        /// </summary>
        Task<AuthToken> FetchAsync();
        Task SaveAsync(AuthToken token);
        Task ResetAsync();
    }

    public class InMemoryTokenRepository : IAuthTokenRepository
    {
        private AuthToken _token = new AuthToken(null, null, null);

        public Task<AuthToken> FetchAsync() => Task.FromResult(_token);

        public Task SaveAsync(AuthToken token)
        {
            _token = token ?? new AuthToken(null, null, null);
            return Task.CompletedTask;
        }

        public Task ResetAsync() => SaveAsync(null);
    }

    /// <summary>
    /// Keeps the tokens in a JSON file under the user's application data folder:
    /// {ApplicationData}/{applicationName}/{name}.tokens.json.
    /// </summary>
    public class AuthTokenRepository : IAuthTokenRepository
    {
        private readonly string _path;

        public AuthTokenRepository(string applicationName, string name)
        {
            _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), applicationName, name + ".tokens.json");
        }

        public async Task<AuthToken> FetchAsync()
        {
            if (!File.Exists(_path)) return new AuthToken(null, null, null);
            var stored = JsonSerializer.Deserialize<Dictionary<string, string>>(await File.ReadAllTextAsync(_path));
            stored.TryGetValue("id", out var identity);
            stored.TryGetValue("access", out var access);
            stored.TryGetValue("refresh", out var refresh);
            return new AuthToken(identity, access, refresh);
        }

        public async Task SaveAsync(AuthToken token)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var stored = new Dictionary<string, string> { ["id"] = token?.IdentityToken, ["access"] = token?.AccessToken, ["refresh"] = token?.RememberMeToken };
            await File.WriteAllTextAsync(_path, JsonSerializer.Serialize(stored));
        }

        public Task ResetAsync()
        {
            if (File.Exists(_path)) File.Delete(_path);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Where the identity provider is: its endpoints lie under Authority.
    /// </summary>
    public class OidcSettings
    {
        public OidcSettings(string authority, string scope, string clientId, string clientSecret = null)
        {
            Authority = authority.TrimEnd('/');
            Scope = scope;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        public string Authority { get; }
        public string Scope { get; }
        public string ClientId { get; }
        public string ClientSecret { get; }

        public string TokenEndpoint => Authority + "/connect/token";
        public string AuthorizeEndpoint => Authority + "/connect/authorize";
        public string RevocationEndpoint => Authority + "/connect/revocation";
    }

    /// <summary>
    /// A sign-in flow: gives the form fields of the token request that signs the user in.
    /// </summary>
    public interface IAuthenticationAdapter
    {
        OidcSettings Settings { get; }

        Task<Dictionary<string, string>> GetLoginGrantAsync(HttpClient httpClient, CancellationToken cancellationToken);
    }

    public interface IAuthenticator
    {
        bool LoginEnabled { get; set; }

        IAuthTokenRepository TokenRepository { get; }

        /// <summary>
        /// A new access token, or an empty string when none could be had.
        /// </summary>
        Task<string> RefreshTokenAsync(CancellationToken cancellationToken);

        Task LogoutAsync(CancellationToken cancellationToken);
    }

    /// <summary>
    /// Gets tokens from the token endpoint: with the stored refresh token when there is one,
    /// otherwise, if LoginEnabled, by the adapter's sign-in. CustomClaims go with each request.
    /// </summary>
    public class Authenticator : IAuthenticator
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly IAuthenticationAdapter _adapter;

        public Authenticator(IAuthenticationAdapter adapter, IAuthTokenRepository tokenRepository)
        {
            _adapter = adapter;
            TokenRepository = tokenRepository;
        }

        public bool LoginEnabled { get; set; }

        public IDictionary<string, string> CustomClaims { get; set; } = new Dictionary<string, string>();

        public IAuthTokenRepository TokenRepository { get; }

        public async Task<string> RefreshTokenAsync(CancellationToken cancellationToken)
        {
            var stored = await TokenRepository.FetchAsync();
            if (!string.IsNullOrEmpty(stored.RememberMeToken))
            {
                var refreshed = await RequestTokenAsync(new Dictionary<string, string> { ["grant_type"] = "refresh_token", ["refresh_token"] = stored.RememberMeToken }, cancellationToken);
                if (refreshed != null) return refreshed;
            }
            if (!LoginEnabled) return string.Empty;

            try
            {
                var grant = await _adapter.GetLoginGrantAsync(Http, cancellationToken);
                return await RequestTokenAsync(grant, cancellationToken) ?? string.Empty;
            }
            catch (HttpRequestException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Revokes the stored refresh token at the server and empties the store; throws
        /// AuthenticationException when the server refuses the revocation.
        /// </summary>
        public async Task LogoutAsync(CancellationToken cancellationToken)
        {
            var stored = await TokenRepository.FetchAsync();
            await TokenRepository.ResetAsync();
            if (string.IsNullOrEmpty(stored.RememberMeToken)) return;

            var form = new Dictionary<string, string> { ["token"] = stored.RememberMeToken, ["client_id"] = _adapter.Settings.ClientId };
            using (var response = await Http.PostAsync(_adapter.Settings.RevocationEndpoint, new FormUrlEncodedContent(form), cancellationToken))
            {
                if (!response.IsSuccessStatusCode)
                    throw new AuthenticationException($"Logout refused: {(int)response.StatusCode} {response.ReasonPhrase}");
            }
        }

        private async Task<string> RequestTokenAsync(Dictionary<string, string> form, CancellationToken cancellationToken)
        {
            var settings = _adapter.Settings;
            form["client_id"] = settings.ClientId;
            form["scope"] = settings.Scope;
            if (!string.IsNullOrEmpty(settings.ClientSecret)) form["client_secret"] = settings.ClientSecret;
            foreach (var claim in CustomClaims) form[claim.Key] = claim.Value;

            using (var response = await Http.PostAsync(settings.TokenEndpoint, new FormUrlEncodedContent(form), cancellationToken))
            {
                if (!response.IsSuccessStatusCode) return null;
                using (var json = JsonDocument.Parse(await response.Content.ReadAsStringAsync()))
                {
                    var root = json.RootElement;
                    string Read(string name) => root.TryGetProperty(name, out var value) ? value.GetString() : null;
                    var token = new AuthToken(Read("id_token"), Read("access_token"), Read("refresh_token"));
                    await TokenRepository.SaveAsync(token);
                    return token.AccessToken;
                }
            }
        }
    }

    /// <summary>
    /// Reads a JWT; the signature is the server's business, this checks form and lifetime.
    /// </summary>
    public class TokenValidator
    {
        private readonly OidcSettings _settings;

        public TokenValidator(OidcSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Throws SecurityTokenMalformedException for a token that is no JWT and
        /// SecurityTokenExpiredException for an expired one.
        /// </summary>
        public Task<JwtSecurityToken> ValidateTokenAsync(string token)
        {
            var handler = new JwtSecurityTokenHandler();
            if (string.IsNullOrEmpty(token) || !handler.CanReadToken(token))
                throw new SecurityTokenMalformedException("The access token is not a JWT.");
            var jwt = handler.ReadJwtToken(token);
            if (jwt.ValidTo <= DateTime.UtcNow)
                throw new SecurityTokenExpiredException($"The access token expired at {jwt.ValidTo:u}.");
            return Task.FromResult(jwt);
        }

        /// <summary>
        /// The token's expiry (its exp claim) in UTC.
        /// </summary>
        public DateTime GetExpirationDateTime(string token)
        {
            return new JwtSecurityTokenHandler().ReadJwtToken(token).ValidTo;
        }
    }
}
