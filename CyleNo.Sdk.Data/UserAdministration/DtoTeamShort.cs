/*
 * Carries a short form of a team for JSON, as used inside invitations and user overviews, without
 * the database settings of the medium form. DisplayName combines Name with the owner's details.
 * OwnerObject supplies that owner by lazily building a DtoUser from Owner. PublicRead and
 * PublicWrite take their flags from the 'public' attribute group.
 */
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoTeamShort : BaseDto
    {
        [JsonProperty("slug")]
        public virtual string Slug { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }


        private DtoUser _ownerObject;
        [JsonProperty("displayname")]
        public virtual string DisplayName
        {
            get
            {
                var ret = Name;
                if (OwnerObject != null)
                {
                    // A FullName replaces Name entirely, prefixed by Company when present; with
                    // only an Email, the address is appended to Name in brackets.
                    if (!string.IsNullOrEmpty(OwnerObject.FullName))
                        ret = !string.IsNullOrEmpty(OwnerObject.Company)
                            ? $"{OwnerObject.Company}, {OwnerObject.FullName} ({OwnerObject.Email})"
                            : $"{OwnerObject.FullName} ({OwnerObject.Email})";
                    else if (!string.IsNullOrEmpty(OwnerObject.Email))
                        ret += $" ({OwnerObject.Email})";
                }
                return ret;
            }
        }

        [JsonProperty("owner")]
        public virtual Guid Owner { get; set; }


        [JsonIgnore]
        public virtual DtoUser OwnerObject
        {
            get
            {
                // Built once and then cached, so later changes to Owner are not reflected until
                // OwnerObject is assigned again.
                if (_ownerObject == null)
                {
                    _ownerObject = new DtoUser {Id = Owner};
                }
                return _ownerObject;
            }
            set
            {
                _ownerObject = value;
            }
        }

        [JsonProperty("status")]
        public virtual string Status { get; set; }

        [JsonProperty("dataStorageStatus")]
        public virtual string DataStorageStatus { get; set; }

        [JsonProperty("ismyteam")]
        public virtual bool IsMyTeam { get; set; }

        [JsonProperty("rights")]
        public virtual DtoGlobalUserRights Rights { get; set; }

        [JsonProperty("accountType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string AccountType { get; set; }

        [JsonProperty("whiteList")]
        public virtual bool WhiteList { get; set; }

        [JsonProperty("public")]
        public DtoAttributesGroup TeamRights { get; set; }


        [JsonIgnore]
        public virtual bool PublicRead
        {
            get
            {
                // Returns false when no 'public' group was sent, so a missing group never grants
                // read access.
                return TeamRights != null && TeamRights.GetBooleanProperty("read");
            }
        }

        [JsonIgnore]
        public virtual bool PublicWrite
        {
            get
            {
                // Follows the same rule as PublicRead, using the 'write' key.
                return TeamRights != null && TeamRights.GetBooleanProperty("write");
            }
        }
    }
}
