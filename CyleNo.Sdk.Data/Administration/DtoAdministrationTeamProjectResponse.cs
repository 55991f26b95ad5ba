/*
 * Describes a project inside a team, with its member list and model names. The two count
 * properties are read from those lists rather than stored. The constructor creates both lists, so
 * the counts start at zero.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoAdministrationTeamProjectResponse
    {
        public DtoAdministrationTeamProjectResponse()
        {
            this.ProjectMembers = new List<DtoAdministrationTeamMember>();
            this.ProjectModels = new List<string>();
        }

        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("shortDescr")]
        public virtual string ShortDescription { get; set; }

        [JsonProperty("projectMemberCount")]
        public virtual int ProjectMemberCount
        {
            // Reads the live list, so the count matches ProjectMembers at serialization time. The
            // list must be non-null whenever this is read.
            get { return this.ProjectMembers.Count; }
        }

        [JsonProperty("projectModelCount")]
        public virtual int ProjectModelCount
        {
            get { return this.ProjectModels.Count; }
        }

        [JsonProperty("projectMembers")]
        public IList<DtoAdministrationTeamMember> ProjectMembers { get; set; }

        [JsonProperty("projectModels")]
        public IList<string> ProjectModels { get; set; }
    }
}
