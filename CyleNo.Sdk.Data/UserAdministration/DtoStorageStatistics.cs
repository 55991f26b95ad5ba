using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// Storage usage of one company, exchanged as JSON.
    /// </summary>
    public class DtoStorageStatistics
    {
        /// <summary>
        /// Not serialized; it only tells which company the statistics belong to when they are held
        /// in memory.
        /// </summary>
        [JsonIgnore]
        public Guid CompanyId { get; set; }

        [JsonProperty("usedSpace")]
        public double UsedSpace { get; set; }

        /// <summary>
        /// Megabytes used
        /// </summary>
        [JsonProperty("usedSpaceMB", NullValueHandling = NullValueHandling.Ignore)]
        public double UsedSpaceMB { get; set; }

        /// <summary>
        /// Megabytes used all plugin internal data, output files, images, sheets etc..
        /// </summary>
        [JsonProperty("usageAttachmentsMb", NullValueHandling = NullValueHandling.Ignore)]
        public double UsageAttachmentsMb { get; set; }

        /// <summary>
        /// Not serialized; it stays on the in-memory side only.
        /// </summary>
        [JsonIgnore]
        public double UsageAttachmentSizeOnDiskMb { get; set; }

        /// <summary>
        /// Megabytes used all storage cache data, link 3d, fragment cache
        /// </summary>
        [JsonProperty("usageCacheMb", NullValueHandling = NullValueHandling.Ignore)]
        public double UsageCacheMb { get; set; }

        /// <summary>
        /// Not serialized, like the other on-disk sizes.
        /// </summary>
        [JsonIgnore]
        public double StatUsageCacheSizeOnDiskMb { get; set; }

        /// <summary>
        /// Megabytes used by all others in database
        /// </summary>
        [JsonProperty("usageOnlyDatabase", NullValueHandling = NullValueHandling.Ignore)]
        public double UsageOnlyDatabase { get; set; }

        /// <summary>
        /// Number of all projects including archived
        /// </summary>
        [JsonProperty("numberOfProjects")]
        public double NumberOfProjects { get; set; }

        /// <summary>
        /// Number of all project members as user agents
        /// </summary>
        [JsonProperty("numberOfMembers")]
        public double NumberOfMembers { get; set; }

        /// <summary>
        /// Megabytes used for plugin dormerioshareauthorizationfolder and additional documents
        /// </summary>
        [JsonProperty("usedSpaceForDormerioShare")]
        public double UsedSpaceForDormerioShare { get; set; }

        /// <summary>
        /// Not serialized; null means no access time is known.
        /// </summary>
        [JsonIgnore]
        public virtual DateTime? LastAccessDate { get; set; }


        /// <summary>
        /// Returns the sum of the used storage data in MB 
        ///  Explanation of variables
        ///    1. UsedSpaceMB   ==   Meta-Data + Folder&Documents (Custom-Files[e.g.images, eva-files])
        ///    2. UsageCacheMB  ==   Image-Cache, Storage-Cache (For internal use only)
        /// </summary>
        /// <returns></returns>
        public int SumOfTheUsedStorageMb()
        {
            // Convert.ToInt32 rounds to the nearest even integer, so 10.5 + 0 gives 10 and 11.5 +
            // 0 gives 12. A sum above int.MaxValue throws OverflowException.
            return Convert.ToInt32(UsedSpaceMB + UsageCacheMb);
        }
    }
}
