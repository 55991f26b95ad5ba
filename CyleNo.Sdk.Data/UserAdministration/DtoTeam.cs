using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// Overrides DisplayName with a plain property, so the owner-based formatting of the base class
    /// does not apply here.
    /// </summary>
    public class DtoClientTeam : DtoTeam
    {
         /// <summary>
        /// Alternative way to get name, according on an defined assignment according to team attribute, during client are AllUser assignments assigned as public attribute
        /// </summary>
        [JsonProperty("displayname")]
        public override string DisplayName { get; set; }
    }
    /// <summary>
    /// All team members excepting AccountOwner are team related only, the AccountOwner is bound to the user and receive its rights the project
    /// </summary>
    public class DtoTeam
    {
        /// <summary>
        /// Team id as sent in JSON.
        /// </summary>
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("slug")]
        public virtual string Slug { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Backing field for OwnerObject; it stays null until the owner is first read or set.
        /// </summary>
        private DtoUser _ownerObject;
        [JsonProperty("displayname")]
        public virtual string DisplayName
        {
            get
            {
                var ret = Name;
                // OwnerObject creates a placeholder when it is read, so this check is always true
                // here.
                if (OwnerObject != null)
                {
                    if (!string.IsNullOrEmpty(OwnerObject.FullName))
                        ret = !string.IsNullOrEmpty(OwnerObject.Company)
                            ? $"{OwnerObject.Company}, {OwnerObject.FullName} ({OwnerObject.Email})"
                            : $"{OwnerObject.FullName} ({OwnerObject.Email})";
                }
                return ret;
            }
            // Setting the display name writes Name only while the team has none, so a value read
            // from JSON does not overwrite the team name.
            set { if (string.IsNullOrEmpty(Name)) Name = value; }
        }

        [JsonProperty("owner")]
        public virtual Guid Owner { get; set; }

        [JsonIgnore]
        public virtual DtoUser OwnerObject
        {
            // Creates a placeholder user that holds only the Owner id. A later change to Owner
            // does not update a placeholder that already exists.
            get => _ownerObject ?? (_ownerObject = new DtoUser { Id = Owner });
            set => _ownerObject = value;
        }

        [JsonProperty("storageStats")]
        public virtual DtoStorageStatistics StorageStats { get; set; }

        [JsonProperty("status")]
        public virtual string Status { get; set; }

        [JsonProperty("dataStorageStatus")]
        public virtual string DataStorageStatus { get; set; }

        [JsonProperty("ismyteam")]
        public virtual bool IsMyTeam { get; set; }

        [JsonProperty("public")]
        public DtoAttributesGroup TeamRights { get; set; }

        [JsonProperty("rights")]
        public virtual DtoGlobalUserRights Rights { get; set; }

        /// <summary>
        /// False when the "public" attribute group is missing.
        /// </summary>
        [JsonIgnore]
        public virtual bool PublicRead => TeamRights != null && TeamRights.GetBooleanProperty("read");

        [JsonIgnore]
        public virtual bool PublicWrite => TeamRights != null && TeamRights.GetBooleanProperty("write");

        [JsonProperty("accountType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string AccountType { get; set; }

        [JsonProperty("whiteList")]
        public virtual bool WhiteList { get; set; }
    }
}
