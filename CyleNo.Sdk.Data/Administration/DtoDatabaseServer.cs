using Newtonsoft.Json;
using System;
using CyleNo.Sdk.Data.DbCore;

namespace CyleNo.Sdk.Data.Administration
{
    /// <summary>
    /// Admin view of one database server: sa credentials plus the latest usage figures. Gb and Mb
    /// fields hold whole numbers, so fractions are cut off.
    /// </summary>
    public class DtoDatabaseServer : DtoServer
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// HostName
        /// </summary>
        [JsonProperty("hostName")]public virtual string HostName { get; set; }
        /// <summary>
        /// SaUser
        /// </summary>
        [JsonProperty("saUser")]public virtual string SaUser { get; set; }
        /// <summary>
        /// SaPassword
        /// </summary>
        [JsonProperty("saPassword")]public virtual string SaPassword { get; set; }
        /// <summary>
        /// Total database space
        /// </summary>
        [JsonProperty("totalDbSpaceGb")]public virtual int TotalDbSpaceGb { get; set; }
        /// <summary>
        /// get usage from SQL Server
        /// </summary>
        [JsonProperty("statUsedDbSpaceGb")]public virtual int StatUsedDbSpaceGb { get; set; }
        /// <summary>
        /// get usage from SQL Server
        /// </summary>
        [JsonProperty("statUsedDbSpaceMb")]public virtual int StatUsedDbSpaceMb { get; set; }
        /// <summary>
        /// Statistic Time Stamp
        /// </summary>
        [JsonProperty("statTimestamp")]
        public virtual DateTime StatTimestamp { get; set; }
        /// <summary>
        /// Statistic Sum of Projects
        /// </summary>
        [JsonProperty("statProjectSum")]
        public virtual int StatProjectSum { get; set; }
        /// <summary>
        /// Statistic Sum of Users
        /// </summary>
        [JsonProperty("statUserSum")]public virtual int StatUserSum { get; set; }
        /// <summary>
        /// calculated used space as sum of measurement of database usage_mb column
        /// </summary>
        [JsonProperty("usedDbSpaceGb")]
        public virtual int UsedDbSpaceGb { get; set; }
        /// <summary>
        /// database drive
        /// </summary>
        [JsonProperty("databaseDrive")]public virtual string DatabaseDrive { get; set; }
        /// <summary>
        /// statistic usage of attachments
        /// </summary>
        [JsonProperty("statUsageAttachmentsMb")]public virtual int StatUsageAttachmentsMb { get; set; }
        /// <summary>
        /// statistic usage of cache
        /// </summary>
        [JsonProperty("statUsageCacheMb")]public virtual int StatUsageCacheMb { get; set; }
        /// <summary>
        /// statistic usage of attachments on disk
        /// </summary>
        [JsonProperty("statUsageAttachmentSizeOnDiskMb")]public virtual int StatUsageAttachmentSizeOnDiskMb { get; set; }
        /// <summary>
        /// statistic usage of cache on disk
        /// </summary>
        [JsonProperty("statUsageCacheSizeOnDiskMb")]public virtual int StatUsageCacheSizeOnDiskMb { get; set; }

        /// <summary>
        /// Builds a connection to the server's master catalog from the sa credentials, so it is
        /// meant for server-level work rather than any tenant database.
        /// </summary>
        public virtual string MasterConnectionString
        {
            get
            {
                // An empty host name, or a missing user or password, gives null rather than a
                // half-built string; callers must check for null. An empty password is still
                // accepted.
                if (String.IsNullOrEmpty(HostName) || SaUser == null || SaPassword == null)
                    return null;

                // ConnectTimeout is in seconds, so an unreachable host fails after about 10
                // seconds instead of the longer provider default.
                SqlConnectionStringBuilderEx sb = new SqlConnectionStringBuilderEx
                {
                    DataSource = HostName,
                    InitialCatalog = "master",
                    UserID = SaUser,
                    Password = SaPassword,
                    ConnectTimeout = 10
                };

                // The password goes into the returned string in plain form, so the value should
                // not be logged.
                return sb.ConnectionString;
            }
        }
    }
}
