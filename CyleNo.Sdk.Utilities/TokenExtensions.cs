/*
 * Reads typed values out of a JWT's payload claims through two private lookups. One parses Guids
 * and gives null or Guid.Empty when a claim is absent or not a Guid. The other returns a claim's
 * text, or null when it is absent. ClientIdClaim and ApplicationIdClaim are also the names
 * Connection puts into its custom claims when authorizing.
 */
using System;
using System.IdentityModel.Tokens.Jwt;

namespace CyleNo.Sdk.Utilities
{
	public static class TokenExtensions
    {
        public const string ClientIdClaim = "cylenoCid";
        public const string ApplicationIdClaim = "cylenoAid";
        private const string OAuthClientIdClaim = "client_id";
        public const string ResourceIdClaim = "cylenoRid";
        private const string UserNameClaim = "preferred_username";
        public const string InfoUserIdClaim = "user_id";
        public const string InfoEnvClaim = "env";

        public static Guid SessionId(this JwtSecurityToken token)
        {
            return token.GetGuid("sid");
        }

        public static Guid? ImpersonateUserId(this JwtSecurityToken token)
        {
            return token.GetGuidOrNull("impersonate");
        }

        public static Guid ClientId(this JwtSecurityToken token)
        {
            return token.GetGuid(ClientIdClaim);
        }

        public static Guid? ApplicationId(this JwtSecurityToken token)
        {
            // A missing claim, an unparseable claim and a claim holding Guid.Empty all come back
            // as null.
            var applicationId = token.GetGuid(ApplicationIdClaim, Guid.Empty);
            return applicationId == Guid.Empty ? (Guid?) null : applicationId;
        }

        /// <summary>
        /// Get the <see cref="ResourceId"/> (UUID) like "tid:XXX"
        /// </summary>
        /// <remarks>
        /// Stating with V6.8 the items identifier is prefixed with an discriminator.
        /// </remarks>
        public static string ResourceId(this JwtSecurityToken token)
        {
            return token.GetString(ResourceIdClaim);
        }

        public static string? UserName(this JwtSecurityToken token)
        {
            return token.GetString(UserNameClaim);
        }

        public static string? InfoUserId(this JwtSecurityToken token)
        {
            return token.GetString(InfoUserIdClaim);
        }

        /// <summary>
        /// Get the scopes in which the authentication token was issued. For example: "fab:cyleno:admin fab:cyleno:basic"
        /// </summary>
        public static string[] Scopes(this JwtSecurityToken token)
        {
            // Splits on single spaces, so "fab:cyleno:admin fab:cyleno:basic" gives two entries,
            // and doubled spaces give empty entries.
            return token.GetString("scope").Split(' ');
        }

        public static string OAuthClientId(this JwtSecurityToken token)
        {
            return token.GetString(OAuthClientIdClaim);
        }

        private static Guid GetGuid(this JwtSecurityToken token, string name, Guid? defaultValue = null)
        {
            // Falls back first to defaultValue, then to Guid.Empty, so callers without a default
            // get Guid.Empty for a missing or malformed claim.
            return token.GetGuidOrNull(name) ?? defaultValue ?? Guid.Empty;
        }

        private static Guid? GetGuidOrNull(this JwtSecurityToken token, string name)
        {
            // The TryGetValue result is ignored because an absent claim leaves valueObject null,
            // which returns null below.
            token.Payload.TryGetValue(name, out var valueObject);
            if (valueObject == null) return null;

            // Parses the claim's string form, so any format Guid.TryParse accepts is taken, and
            // anything else yields null instead of an exception.
            if (!Guid.TryParse(valueObject.ToString(), out var valueGuid))
            {
                return null;
            }

            return valueGuid;
        }

        private static string GetString(this JwtSecurityToken token, string name, string defaultValue = null)
        {
            token.Payload.TryGetValue(name, out var valueObject);
            // A present, non-null claim is returned through ToString. Only a missing or null value
            // falls back to defaultValue.
            var valueString = valueObject != null ? valueObject.ToString() : null;
            if (valueString == null)
            {
                valueString = defaultValue;
            }

            return valueString;
        }
    }
}
