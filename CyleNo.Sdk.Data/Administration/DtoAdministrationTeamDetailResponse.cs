/*
 * Extends the short team record with detail fields: public read and write flags, database name,
 * payment, owner, invitee count, members and an admin log. The constructor fills both lists and
 * the owner, so a new instance has no nulls there.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Authentication;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoAdministrationTeamDetailResponse : DtoAdministrationTeamShortResponse
    {
        public DtoAdministrationTeamDetailResponse()
        {
            // Under Json.NET's default object creation handling, incoming teamMembers and adminLog
            // items are added to these existing lists rather than replacing them.
            this.AdminLog = new List<DtoAdministrationLog>();
            this.TeamMembers = new List<DtoAdministrationTeamMember>();
            // Owner starts from DtoUser.GetUnknownUser and keeps that value until a real owner is
            // assigned or deserialized over it.
            this.Owner = DtoUser.GetUnknownUser();
        }

        [JsonProperty("publicRead")]
        public virtual bool PublicRead { get; set; }

        [JsonProperty("publicWrite")]
        public virtual bool PublicWrite { get; set; }

        [JsonProperty("teamDbName")]
        public virtual string TeamDbName { get; set; }

        [JsonProperty("payment")]
        public virtual string Payment { get; set; }


        [JsonProperty("owner")]
        public virtual DtoUser Owner { get; set; }

        [JsonProperty("invitees")]
        public virtual int Invitees { get; set; }

        [JsonProperty("teamMembers")]
        public virtual IList<DtoAdministrationTeamMember> TeamMembers { get; set; }

        [JsonProperty("adminLog")]
        public virtual IList<DtoAdministrationLog> AdminLog { get; set; }
    }
}
