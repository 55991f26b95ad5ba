// Stand-in for the CyleNo cloud service (see Program.cs): the identity provider part. Tokens are
// JWTs signed with HMAC-SHA256 under a key made at start; sessions end when revoked.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace CyleNo.StandIn
{
    public class Session
    {
        public Guid UserId { get; set; }
        public Dictionary<string, string> Claims { get; set; } = new Dictionary<string, string>();
        public bool Revoked { get; set; }
    }

    public class Auth
    {
        public const string Audience = "your-oidc-client-id";
        public static readonly string[] CustomClaims = { "cylenoAid", "cylenoCid" };

        private readonly byte[] _key = RandomNumberGenerator.GetBytes(32);
        private readonly ConcurrentDictionary<string, Session> _sessions = new ConcurrentDictionary<string, Session>();
        private readonly ConcurrentDictionary<string, string> _refreshTokens = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, Guid> _codes = new ConcurrentDictionary<string, Guid>();

        public TimeSpan Lifetime { get; set; } = TimeSpan.FromHours(1);

        public string NewCode(Guid userId)
        {
            var code = Random();
            _codes[code] = userId;
            return code;
        }

        public bool TakeCode(string code, out Guid userId) => _codes.TryRemove(code ?? "", out userId);

        public string NewSession(Guid userId, Dictionary<string, string> claims)
        {
            var sid = Guid.NewGuid().ToString();
            _sessions[sid] = new Session { UserId = userId, Claims = claims };
            return sid;
        }

        public Session SessionOf(string sid) => _sessions[sid];

        /// <summary>
        /// The session of a refresh token that was not revoked, or null.
        /// </summary>
        public string SessionOfRefreshToken(string refreshToken)
        {
            return refreshToken != null && _refreshTokens.TryGetValue(refreshToken, out var sid) && !_sessions[sid].Revoked ? sid : null;
        }

        public void Revoke(string refreshToken)
        {
            if (refreshToken != null && _refreshTokens.TryRemove(refreshToken, out var sid))
                _sessions[sid].Revoked = true;
        }

        /// <summary>
        /// The token response for a session: access and identity token and a new refresh token.
        /// </summary>
        public JsonObject Tokens(string sid, User user)
        {
            var refresh = Random();
            _refreshTokens[refresh] = sid;
            return new JsonObject
            {
                ["access_token"] = Jwt(sid, user),
                ["id_token"] = Jwt(sid, user),
                ["refresh_token"] = refresh,
                ["token_type"] = "Bearer",
                ["expires_in"] = (long)Lifetime.TotalSeconds
            };
        }

        public string Jwt(string sid, User user)
        {
            var now = DateTimeOffset.UtcNow;
            var payload = new JsonObject
            {
                ["sub"] = user.Id.ToString(),
                ["aud"] = Audience,
                ["iat"] = now.ToUnixTimeSeconds(),
                ["exp"] = now.Add(Lifetime).ToUnixTimeSeconds(),
                ["sid"] = sid,
                ["email"] = user.Email,
                ["name"] = user.Name
            };
            foreach (var claim in _sessions[sid].Claims)
                payload[claim.Key] = claim.Value;
            var unsigned = Base64Url("{\"alg\":\"HS256\",\"typ\":\"JWT\"}") + "." + Base64Url(payload.ToJsonString());
            return unsigned + "." + Base64Url(HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes(unsigned)));
        }

        /// <summary>
        /// The session of a well-signed, unexpired token of a session not revoked, or null.
        /// </summary>
        public Session Validate(string token, out JsonObject payload)
        {
            payload = null;
            var parts = token?.Split('.');
            if (parts == null || parts.Length != 3) return null;
            var expected = Base64Url(HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes(parts[0] + "." + parts[1])));
            if (!CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(expected), Encoding.ASCII.GetBytes(parts[2]))) return null;
            payload = JsonNode.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1]))).AsObject();
            if ((long)payload["exp"] < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return null;
            return _sessions.TryGetValue((string)payload["sid"], out var session) && !session.Revoked ? session : null;
        }

        private static string Random() => Base64Url(RandomNumberGenerator.GetBytes(24));

        private static string Base64Url(string text) => Base64Url(Encoding.UTF8.GetBytes(text));

        private static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] FromBase64Url(string text)
        {
            text = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
