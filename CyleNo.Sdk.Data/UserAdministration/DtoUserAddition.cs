/*
 * Pairs a user, sent as 'member', with a single role and a role list, optional single and listed
 * groups, and a free text; only the group members are dropped from JSON when null.
 */
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoUserAddition
    {
        [JsonProperty("member")]
        public DtoUser User { get; set; }

        [JsonProperty("role")]
        public DtoRoleInfo Role { get; set; }

        [JsonProperty("roles")]
        public List<DtoRoleInfo> Roles { get; set; }

        [JsonProperty("group", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoGroupInfo UserGroup { get; set; }

        [JsonProperty("groups", NullValueHandling = NullValueHandling.Ignore)]
        public virtual List<DtoGroupInfo> UserGroups { get; set; }

        [JsonProperty("additionText")]
        public string AdditionText { get; set; }
    }
}
