/*
 * Describes a client session: the user, client and application ids, a bearer token held in
 * AccessToken, and the team the session works in. The team must be set through CurrentTeam before
 * it is read. HasTeam tells whether that happened, and CurrentTeamId exposes the team's id to
 * JSON.
 */
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoUserClient
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("bearerToken")]
        public virtual string AccessToken { get; set; }

        [JsonProperty("displayName")]
        public virtual string DisplayName { get; set; }

        [JsonProperty("clientId")]
        public virtual Guid ClientId { get; set; }

        [JsonProperty("applicationId")]
        public virtual Guid ApplicationId { get; set; }

        [JsonProperty("userId")]
        public virtual Guid UserId { get; set; }

        private DtoMediumUser _user;

        [JsonIgnore]
        public virtual DtoMediumUser User
        {
            // Created from UserId on first read and then cached, so a later UserId change leaves
            // it untouched.
            get => _user ?? (_user = new DtoMediumUser { Id = UserId });
            set => _user = value;
        }

        /// <summary>
        /// Guid.Empty while no team is set, so the session serializes before a team is assigned.
        /// </summary>
        [JsonProperty("currentTeamId")]
        public virtual Guid CurrentTeamId => HasTeam ? CurrentTeam.Id : Guid.Empty;

        private DtoTeamMedium _team;

        [JsonIgnore]
        public DtoTeamMedium CurrentTeam
        {
            get
            {
                // Reading before a team was assigned throws MemberAccessException instead of
                // returning null; check HasTeam first to avoid it.
                if (_team == null)
                {
                    throw new MemberAccessException("To get access to a team BimUser.DemandTeamAccess() method should be called first, ");
                }
                return _team;
            }
            set => _team = value;
        }

        [JsonIgnore]
        public bool HasTeam => _team != null;

        [JsonIgnore]
        public bool IsAdmin { get; set; }

        [JsonProperty("currentTeamRight")]
        public virtual byte? CurrentTeamRight { get; set; }

        [JsonProperty("resourceId")]
        public virtual string ResourceId
        {
            // Aliases DisplayName, so JSON carries the same text under both keys; when reading,
            // whichever key comes later wins.
            get => DisplayName;
            set => DisplayName = value;
        }
    }
}
