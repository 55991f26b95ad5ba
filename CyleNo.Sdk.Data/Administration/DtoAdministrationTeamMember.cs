/*
 * Describes one team member in administration responses: id, name parts, email, role name and
 * invitation status. FullName is worked out from the name parts on each read and has no setter.
 * GetUnknownUser builds a member with an empty Guid and an empty email.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoAdministrationTeamMember
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("firstname", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string FirstName { get; set; }

        [JsonProperty("lastName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string LastName { get; set; }

        [JsonProperty("fullName", NullValueHandling = NullValueHandling.Ignore)]
        public string FullName
        {
            get
            {
                // Joins the non-empty parts with one space. "Ana" and "Berg" give "Ana Berg", and
                // only "Berg" gives "Berg". If both parts are null or empty the result is null,
                // and the NullValueHandling setting then leaves fullName out of the JSON.
                string fullName = null;

                if (!string.IsNullOrEmpty(FirstName))
                    fullName = FirstName;

                if (!string.IsNullOrEmpty(LastName))
                {
                    if (fullName != null)
                    {
                        fullName = fullName + " " + LastName;
                    }
                    else
                    {
                        fullName = LastName;
                    }
                }
                return fullName;
            }
        }

        [JsonProperty("email")]
        public virtual string Email { get; set; }

        [JsonProperty("roleName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string RoleName { get; set; }

        [JsonProperty("invitationStatus", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string InvitationStatus { get; set; }

        public static DtoAdministrationTeamMember GetUnknownUser()
        {
            var user = new DtoAdministrationTeamMember
            {
                Id = Guid.Empty,
                Email = ""
            };

            return user;
        }
    }
}
