using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Authentication
{
    /// <summary>
    /// Smallest form of a user: who it is and where mail goes.
    /// </summary>
    public class DtoShortUser
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Email { get; set; }
    }

    /// <summary>
    /// A user as shown beside issues and objects.
    /// </summary>
    public class DtoMediumUser : DtoShortUser
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string FullName { get; set; }

        public DtoShortUser ToShortUser()
        {
            return new DtoShortUser { Id = Id, Email = Email };
        }
    }

    /// <summary>
    /// A user's account data.
    /// </summary>
    public class DtoUser : DtoMediumUser
    {
        [JsonProperty("displayName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string DisplayName { get; set; }

        [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Company { get; set; }

        /// <summary>
        /// Placeholder for a user that cannot be resolved: empty id and no mail address.
        /// </summary>
        public static DtoUser GetUnknownUser()
        {
            return new DtoUser { Id = Guid.Empty, FullName = "Unknown", DisplayName = "Unknown" };
        }
    }
}

namespace CyleNo.Sdk.Data.Authentication
{
    /// <summary>
    /// What the current access token says: whose it is, for which application and audience, and
    /// for how many more seconds.
    /// </summary>
    public class TokenInfoResponse
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("applicationName")]
        public string ApplicationName { get; set; }

        [JsonProperty("audience")]
        public string Audience { get; set; }

        [JsonProperty("expiresIn")]
        public long ExpiresIn { get; set; }
    }

    public class AuthenticationCrossTokenResponse
    {
        [JsonProperty("crossToken")]
        public string CrossToken { get; set; }
    }
}
