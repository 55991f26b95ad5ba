/*
 * Describes a project as a list entry for Newtonsoft.Json: names, team, thumbnail, audit users and
 * times, counts, sizes, rights and status. A read-only sizeMB string is derived from Size. Size is
 * divided by 1048576 (1024 × 1024), rounded to two decimals and formatted with the invariant
 * culture, so 1572864 bytes gives "1.5" and 1000000 bytes gives "0.95" whatever the thread
 * culture.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Data.Authentication;
using System.ComponentModel;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoShortProject : BaseDto
    {
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("shortDescr")]
        public virtual string ShortDescription { get; set; }

        /// <summary>
        /// DefaultValue only tells the serializer which value counts as the default. It does not
        /// initialize the property, so a new instance still holds false.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty("hasWriteAccess")]
        public virtual bool HasWriteAccess { get; set; }

        [JsonProperty("teamSlug")]
        public virtual string TeamSlug { get; set; }

        [JsonProperty("teamName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string TeamName { get; set; }

        /// <summary>
        /// Omitted from the JSON while TeamId is Guid.Empty.
        /// </summary>
        [JsonProperty("teamId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid TeamId { get; set; }

        [JsonProperty("thumbnail")]
        public virtual string Thumbnail { get; set; }

        /// <summary>
        /// Created, Changed and the two user objects have no null handling, so missing values are
        /// written as explicit nulls.
        /// </summary>
        [JsonProperty("created")]
        public virtual DateTime? Created { get; set; }

        [JsonProperty("createdby")]
        public virtual DtoShortUser CreatedByUser { get; set; }

        [JsonProperty("changed")]
        public virtual DateTime? Changed { get; set; }

        [JsonProperty("changedby")]
        public virtual DtoShortUser ChangedByUser { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Address { get; set; }

        [JsonProperty("projectType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string ProjectType { get; set; }

        [JsonProperty("modelCount")]
        public virtual int ModelCount { get; set; }

        [JsonProperty("memberCount")]
        public virtual int MemberCount { get; set; }
 
        /// <summary>
        /// Größe in Bytes
        /// </summary>
        [JsonProperty("size")]
        public virtual long Size { get; set; }

        /// <summary>
        /// Größe in Bytes AttachmentSize
        /// </summary>
        [JsonProperty("attachmentsSize")]
        public virtual long AttachmentSize { get; set; }

        /// <summary>
        /// Größe in Megabytes
        /// </summary>
        [JsonProperty("sizeMB")]
        public virtual string UnitSizeMB => Math.Round((double)Size / 1048576.0, 2).ToString(CultureInfo.InvariantCulture);

        [JsonProperty("rights", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoProjectUserRights Rights { get; set; }

        /// <summary>
        /// A byte is never null, so NullValueHandling.Ignore never drops this key, and 0 is written
        /// when the value is unset.
        /// </summary>
        [JsonProperty("approvalProcess", NullValueHandling = NullValueHandling.Ignore)]
        public virtual byte ApprovalProcess { get; set; }

        [JsonProperty("projectStatus", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string ProjectStatus { get; set; }

        /// <summary>
        /// Never serialized: it exists only on the in-memory object and is separate from the
        /// serialized ProjectType.
        /// </summary>
        [JsonIgnore]
        public virtual string InternProjectType { get; set; }
    }
}
