/*
 * Carries a team for JSON together with database settings that JsonIgnore keeps out of the
 * serialized form. DbName, HostName, DbUser, DbPass and SchemaName never leave through
 * serialization, and DatabaseConnectionString joins four of them into a connection string on
 * demand. DisplayName is computed from Name and the owner read through OwnerObject, which builds a
 * DtoUser from OwnerId the first time it is read. PublicRead and PublicWrite take their flags from
 * the 'public' attribute group.
 */
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Server.Data.Attributes;
using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// All team members excepting AccountOwner are team related only, the AccountOwner is bound to the user and receive its rights the project
    /// </summary>
    public class DtoTeamMedium : BaseDto
    {
        [JsonProperty("slug")]
        [BimConverterNoNulls()]
        public virtual string Slug { get; set; }

        [JsonProperty("name")]
        [BimConverterNoNulls()]
        public virtual string Name { get; set; }

        [JsonProperty("updated")]
        public virtual DateTime UpdatedWhen { get; set; }

        [JsonIgnore]
        [BimConverterNoNulls()]
        public virtual string DbName { get; set; }

        [JsonIgnore]
        public virtual string HostName { get; set; }

        [JsonIgnore]
        [BimConverterNoNulls()]
        public virtual string DbUser { get; set; }

        [JsonIgnore]
        [BimConverterNoNulls()]
        public virtual string DbPass { get; set; }


        [JsonIgnore]
        [BimConverterNoNulls()]
        public virtual string SchemaName { get; set; }


        private DtoUser _ownerObject;

        [JsonProperty("displayname")]
        public virtual string DisplayName
        {
            get
            {
                // Example: with owner Company C, FullName F and Email E the result is "C, F (E)".
                // With no FullName but Email E it becomes Name followed by " (E)". With neither,
                // it is Name alone. Being get-only, the value is written to JSON but not read
                // back.
                var ret = Name;
                if (OwnerObject != null)
                {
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
        public virtual Guid OwnerId { get; set; }

        [JsonIgnore]
        public virtual DtoUser OwnerObject
        {
            // The DtoUser is cached once created, so changing OwnerId afterwards does not alter
            // it; assign OwnerObject to replace it.
            get => _ownerObject ?? (_ownerObject = new DtoUser { Id = OwnerId });
            set => _ownerObject = value;
        }

        [JsonProperty("status")]
        [BimConverterNoNulls()]
        public virtual string Status { get; set; }


        [JsonIgnore]
        public string DatabaseConnectionString
        {
            get
            {
                // HostName, DbUser and DbPass may be empty but not null, while DbName must be
                // non-empty; otherwise null is returned instead of a partial string.
                if (HostName  != null && !string.IsNullOrEmpty(DbName) && DbUser != null && DbPass != null)
                {
                    var conn = new SqlConnectionStringBuilderEx();
                    conn.DataSource = HostName;
                    conn.InitialCatalog = DbName;
                    conn.UserID = DbUser;
                    conn.Password = DbPass;
                    conn.ConnectTimeout = 60;
                    return conn.ConnectionString;
                }
                return null;
            }
        }

        [JsonProperty("dataStorageStatus")]
        [BimConverterNoNulls()]
        public virtual string DataStorageStatus { get; set; }

        [JsonProperty("ismyteam")]
        public virtual bool IsMyTeam { get; set; }

        [JsonProperty("rights")]
        public virtual DtoGlobalUserRights Rights { get; set; }


        [JsonProperty("storageStats")]
        public virtual DtoStorageStatistics Statistics { get; set; }

        [JsonProperty("accountType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string AccountType { get; set; }

        [JsonProperty("whiteList")]
        public virtual bool WhiteList { get; set; }

        [JsonProperty("public")]
        public DtoAttributesGroup TeamRights { get; set; }


        /// <summary>
        /// Both flags are false when the 'public' group is absent; otherwise the group's boolean
        /// property decides.
        /// </summary>
        [JsonIgnore]
        public virtual bool PublicRead => TeamRights != null && TeamRights.GetBooleanProperty("read");

        [JsonIgnore]
        public virtual bool PublicWrite => TeamRights != null && TeamRights.GetBooleanProperty("write");
    }
}
