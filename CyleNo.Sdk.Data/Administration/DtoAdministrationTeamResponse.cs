/*
 * Holds the team records for administration responses: a short team record, its database server
 * reference, a storage breakdown, and a record for moving a team's database between servers. In
 * the short record, JSON carries only the server host name while the DatabaseServer object stays
 * hidden. AttributeProperty pairs several properties with conversion and column names. Several
 * storage figures are hidden from JSON and surface only through the computed SpaceDetails object.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Server.Data.Attributes;
using CyleNo.Sdk.Data.Authentication;

namespace CyleNo.Sdk.Data.Administration
{
    /// <summary>
    /// Minimal server reference. Server on the short team record reads and writes HostName here.
    /// </summary>
    public class ShortDatabaseServer
    {
        public virtual Guid Id { get; set; }
        public virtual string HostName { get; set; }
    }

    /// <summary>
    /// Storage breakdown built on demand by SpaceDetails in the short team record. Its values come
    /// from the hidden StatUsage figures there, in the same units.
    /// </summary>
    public class SpaceDetails
    {
        [JsonProperty("database")]
        public virtual int Database { get; set; }

        [JsonProperty("filesTotalUsedSpace")]
        public virtual int FilesTotalUsedSpace { get; set; }

        [JsonProperty("filesTotalOriginSpace")]
        public virtual int FilesTotalOriginSpace { get; set; }

        [JsonProperty("filesUsedAttachments")]
        public virtual int FilesUsedAttachments { get; set; }

        [JsonProperty("filesOriginAttachments")]
        public virtual int FilesOriginAttachments { get; set; }

        [JsonProperty("filesUsedCache")]
        public virtual int FilesUsedCache { get; set; }

        [JsonProperty("filesOriginCache")]
        public virtual int FilesOriginCache { get; set; }
    }

    public class DtoAdministrationTeamShortResponse
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("slug")]
        public virtual string Slug { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonIgnore]
        public virtual ShortDatabaseServer DatabaseServer { get; set; }

        [AttributeProperty(ConversionName = "server", ColumnName = "DatabaseServerId")]
        [JsonProperty("server")]
        public virtual string Server
        {
            // With no DatabaseServer the result is null. The server's Id is never exposed through
            // this property.
            get => DatabaseServer?.HostName;
            set
            {
                // The first set creates the server object. Deserializing "server" therefore yields
                // a DatabaseServer with HostName filled and Id left as Guid.Empty.
                if (DatabaseServer == null)
                    DatabaseServer = new ShortDatabaseServer();
                DatabaseServer.HostName = value;
            }
        }

        [JsonProperty("ownerId")]
        public virtual Guid OwnerId { get; set; }

        [AttributeProperty(ConversionName = "status", ColumnName = "status")]
        [JsonProperty("status")]
        public virtual string AccountStatus { get; set; }

        [AttributeProperty(ConversionName = "countMembers", ColumnName = "StatMembers")]
        [JsonProperty("countMembers")]
        public virtual int CountMembers { get; set; }

        /// <summary>
        /// These nullable role counts are left out of JSON when unset. CountMembers, being a plain
        /// int, is written in every case.
        /// </summary>
        [JsonProperty("countRoleMembers", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? CountRoleMembers { get; set; }

        [JsonProperty("countRoleAdmins", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? CountRoleAdmins { get; set; }

        /// <summary>
        /// Fixed at 1 on each read. With no setter, a value for this key in incoming JSON is not
        /// applied.
        /// </summary>
        [JsonProperty("countRoleOwners")]
        public virtual int CountRoleOwners => 1;

        [JsonProperty("countRoleGuests", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? CountRoleGuests { get; set; }

        [AttributeProperty(ConversionName = "countProjects", ColumnName = "StatProjects")]
        [JsonProperty("countProjects")]
        public virtual int CountProjects { get; set; }

        [AttributeProperty(ConversionName = "usedSpace", ColumnName = "StatUsageMb")]
        [JsonProperty("usedSpace")]
        public virtual int UsedSpace { get; set; }

        [JsonProperty("lastAccessDate")]
        public virtual DateTime? LastAccessDate { get; set; }

        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Created { get; set; }


        /// <summary>
        /// Kept out of JSON, but AttributeProperty still maps it to a column. SpaceDetails computes
        /// its own Database figure and does not read this one.
        /// </summary>
        [AttributeProperty(ConversionName = "database", ColumnName = "StatUsageOnlyDatabaseMb")]
        [JsonIgnore]
        public virtual int Database { get; set; }


        /// <summary>
        /// These figures feed only SpaceDetails below. JSON never carries them directly, so a
        /// deserialized instance leaves them at zero.
        /// </summary>
        [JsonIgnore]
        public virtual int StatUsageSizeOnDiskMb { get; set; }
        [JsonIgnore]
        public virtual int StatUsageAttachmentsMb { get; set; }
        [JsonIgnore]
        public virtual int StatUsageAttachmentSizeOnDiskMb { get; set; }
        [JsonIgnore]
        public virtual int StatUsageCacheSizeOnDiskMb { get; set; }
        [JsonIgnore]
        public virtual int StatUsageCacheMb { get; set; }


        /// <summary>
        /// Built anew on each read, so it reflects current values and cannot be set. Example:
        /// UsedSpace 500, attachments 120, attachments on disk 100, cache 30 and cache on disk 25
        /// give Database 380, FilesTotalOriginSpace 150 and FilesTotalUsedSpace 125. Database goes
        /// negative when attachments exceed UsedSpace.
        /// </summary>
        [JsonProperty("spaceDetails")]
        public virtual SpaceDetails SpaceDetails => new SpaceDetails
        {
            Database = this.UsedSpace - StatUsageAttachmentsMb,
            FilesOriginAttachments = StatUsageAttachmentsMb,
            FilesUsedAttachments = StatUsageAttachmentSizeOnDiskMb,

            FilesOriginCache = StatUsageCacheMb,
            FilesUsedCache = StatUsageCacheSizeOnDiskMb,

            FilesTotalUsedSpace = StatUsageAttachmentSizeOnDiskMb + StatUsageCacheSizeOnDiskMb,
            FilesTotalOriginSpace = StatUsageAttachmentsMb + StatUsageCacheMb
        };
    }


    /// <summary>
    /// Describes moving a team's database from its current server to a copy server. The success
    /// flag and timestamp are nullable and stay null until set.
    /// </summary>
    public class DtoAdministrationTeamTransferResponse
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("slug")]
        public virtual string Slug { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("status")]
        public virtual string AccountStatus { get; set; }

        [JsonProperty("ownerId")]
        public virtual Guid OwnerId { get; set; }

        [JsonProperty("currentDbServerId")]
        public virtual string CurrentDbServerId { get; set; }

        [JsonProperty("currentDbServerName")]
        public virtual string CurrentDbServerName { get; set; }

        [JsonProperty("copyDbServerId")]
        public virtual string CopyDbServerId { get; set; }

        [JsonProperty("copyDbServerName")]
        public virtual string CopyDbServerName { get; set; }

        [JsonProperty("transferDatabaseSuccess")]
        public virtual bool? TransferDatabaseSuccess { get; set; }

        [JsonProperty("transferDatabaseTimestamp")]
        public virtual DateTime? TransferDatabaseTimestamp { get; set; }
    }
}
