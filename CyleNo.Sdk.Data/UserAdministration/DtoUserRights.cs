using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// What the current user may do in a team.
    /// </summary>
    public class DtoGlobalUserRights
    {
        [JsonProperty("isAdmin")]
        public virtual bool IsAdmin { get; set; }

        [JsonProperty("canCreateProject")]
        public virtual bool CanCreateProject { get; set; }

        [JsonProperty("canInviteUsers")]
        public virtual bool CanInviteUsers { get; set; }
    }

    /// <summary>
    /// What the current user may do in a project.
    /// </summary>
    public class DtoProjectUserRights
    {
        [JsonProperty("read")]
        public virtual bool Read { get; set; }

        [JsonProperty("write")]
        public virtual bool Write { get; set; }

        [JsonProperty("admin")]
        public virtual bool Admin { get; set; }
    }

    /// <summary>
    /// A group defined by the system rather than by a team.
    /// </summary>
    public class DtoSystemGroup
    {
        [JsonProperty("id")]
        public virtual System.Guid Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }
    }
}
