/*
 * Describes an invitation of an email address into a team, with sender, team role, status, expiry,
 * a counter and the projects offered. IsValid decides from status and expiry whether the
 * invitation can still be used.
 */
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.Validation;
using CyleNo.Server.Data.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoUserInvitation
    {
        public DtoUserInvitation()
        {
            // Starts with an empty list; since null 'projects' values are ignored when reading
            // JSON, the list then stays empty instead of becoming null.
            Projects = new List<DtoProjectRoleShort>();
        }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        [CheckIsNotNullOrEmpty()]
        [JsonProperty("email")]
        [BimConverterNoNulls()]
        public string Email { get; set; }

        [JsonProperty("sender")]
        public DtoShortUser Sender { get; set; }

        [JsonProperty("team")]
        public DtoTeamShort Team { get; set; }

        [JsonProperty("teamRole", NullValueHandling = NullValueHandling.Ignore)]
        [BimConverterNoNulls()]
        public string TeamRole { get; set; }

        [JsonProperty("status")]
        [BimConverterNoNulls()]
        public string Status { get; set; }

        [JsonProperty("invitationText")]
        public string InvitationText { get; set; }

        [JsonProperty("validTo")]
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// check if invitation is still valid
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // Both conditions must hold. Status must equal the text of
            // InvitationStatus.Active.ToString() exactly, case included, and ValidTo must lie
            // after the current UTC time. DateTime comparison ignores Kind, so ValidTo is compared
            // as if it were UTC.
            return Status.Equals(InvitationStatus.Active.ToString()) && ValidTo > DateTime.UtcNow;
        }

        [JsonProperty("created")]
        public DateTime Created { get; set; }

        [JsonProperty("changed")]
        public DateTime Changed { get; set; }

        [JsonProperty("counter")]
        public short Counter { get; set; }

        [JsonProperty("projects", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoProjectRoleShort> Projects { get; set; }
    }
}
