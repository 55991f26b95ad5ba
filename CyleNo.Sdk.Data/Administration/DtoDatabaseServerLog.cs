/*
 * Plain data shape for one logged snapshot of a database server's space, count and storage-usage
 * figures, with no behaviour of its own. Each entry points back to its server through
 * DatabaseServerId and is placed in time by TimeKey, while StatTimestamp holds a separate stamp
 * for the statistics themselves. Compared with the database server record, the Id here is an int
 * rather than a Guid, and a teams sum is added.
 */
using System;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoDatabaseServerLog : DtoServer
    {
        // id
        public virtual int Id { get; set; }
        // database_server_id
        public virtual Guid DatabaseServerId { get; set; }
        // time_key
        public virtual DateTime TimeKey { get; set; }
        // total_db_space_gb
        public virtual int TotalDbSpaceGb { get; set; }
        // used_db_space_gb
        public virtual int UsedDbSpaceGb { get; set; }
        // stat_used_db_space_gb
        public virtual int StatUsedDbSpaceGb { get; set; }
        // stat_used_db_space_mb
        public virtual int StatUsedDbSpaceMb { get; set; }
        // stat_teams_sum
        public virtual int StatTeamsSum { get; set; }
        // stat_project_sum
        public virtual int StatProjectSum { get; set; }
        // stat_user_sum
        public virtual int StatUserSum { get; set; }
        // stat_timestamp
        public virtual DateTime StatTimestamp { get; set; }
        // stat_usage_attachments_mb
        public virtual int StatUsageAttachmentsMb { get; set; }
        // stat_usage_cache_mb
        public virtual int StatUsageCacheMb { get; set; }
        // stat_usage_attachment_size_on_disk_mb
        public virtual int StatUsageAttachmentSizeOnDiskMb { get; set; }
        // stat_usage_cache_size_on_disk_mb
        public virtual int StatUsageCacheSizeOnDiskMb { get; set; }
    }
}
