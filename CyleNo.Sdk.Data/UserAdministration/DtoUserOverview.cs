/*
 * Nests a user's memberships for an overview: the user gains a list of teams, each team lists its
 * projects, and each project entry pairs the short project with the user's role there.
 */
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoProjectRole
    {
        [JsonProperty("project")]
        public virtual DtoShortProject Project { get; set; }

        [JsonProperty("role")]
        public virtual DtoRoleInfo Role { get; set; }
    }

    public class DtoTeamUserProjects
    {
        [JsonProperty("team")]
        public virtual DtoTeamShort Team { get; set; }

        [JsonProperty("projects")]
        public virtual List<DtoProjectRole> Projects { get; set; }
    }

    public class DtoUserOverview : DtoUser
    {
        [JsonProperty("teams")]
        public virtual List<DtoTeamUserProjects> Teams { get; set; }
    }
}
