/*
 * Describes a model revision at two levels: a short record with division, revision number and
 * release state, and a full record that adds names, project, audit users and sharing or locking
 * objects. Write-only Guid? properties let callers hand in bare ids. Each one builds a new
 * DtoShortUser or DtoObjectInfo holding just that id, and ignores null or Guid.Empty so an earlier
 * value survives. Several Guid and DateTime members are omitted from JSON while still at their
 * default.
 */
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoRevisionShortInfo : BaseDto
    {
        [Newtonsoft.Json.JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override Guid Id { get; set; }

        [Newtonsoft.Json.JsonProperty("divisionId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid DivisionId { get; set; }

        [Newtonsoft.Json.JsonProperty("revisionNr")]
        public virtual int RevisionNr { get; set; }

        /// <summary>
        /// Include forces Release to be written even when it is 0, unlike the Guid members around
        /// it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("release", DefaultValueHandling = DefaultValueHandling.Include)]
        public virtual short Release { get; set; }

        /// <summary>
        /// Kept out of JSON, so it exists only in memory and is lost on a serialize round trip.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public virtual string SchemaName { get; set; }
    }

    public class DtoRevision : DtoRevisionShortInfo
    {
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("importFileName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string ImportFileName { get; set; }

        [Newtonsoft.Json.JsonProperty("projectId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid ProjectId { get; set; }

        [Newtonsoft.Json.JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        /// <summary>
        /// The property named DateTime maps to "created" and is left out while it equals
        /// default(DateTime).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTime DateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("createdby")]
        public virtual DtoShortUser CreatedByUser { get; set; }

        [Newtonsoft.Json.JsonProperty("changed", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Changed { get; set; }

        [Newtonsoft.Json.JsonProperty("changedby", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser ChangedByUser { get; set; }

        /// <summary>
        /// Setting a Guid x replaces CreatedByUser with a fresh object whose Id is x, and passing
        /// null or Guid.Empty does nothing. There is no getter, so the id is read back through
        /// CreatedByUser.Id.
        /// </summary>
        public virtual Guid? CreatedByUserId
        {
            set { if(value.HasValue && value.Value != Guid.Empty) CreatedByUser = new DtoShortUser(){Id = value.Value} ; }
        }

        public virtual Guid? ChangedByUserId
        {
            set { if (value.HasValue && value.Value != Guid.Empty) ChangedByUser = new DtoShortUser() { Id = value.Value }; }
        }

        [Newtonsoft.Json.JsonProperty("sharedby", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DtoShortUser SharedBy { get; set; }

        [Newtonsoft.Json.JsonProperty("sharedByObject", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DtoObjectInfo SharedByObject { get; set; }

        [Newtonsoft.Json.JsonProperty("LockedByObject", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DtoObjectInfo LockedByObject { get; set; }

        [Newtonsoft.Json.JsonProperty("sharedDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTime SharedDate { get; set; }

        /// <summary>
        /// Same pattern as CreatedByUserId; SharedByObjectId and LockedById below fill a
        /// DtoObjectInfo instead of a user.
        /// </summary>
        public virtual Guid? SharedById
        {
            set { if (value.HasValue && value.Value != Guid.Empty) SharedBy = new DtoShortUser() { Id = value.Value }; }
        }

        public virtual Guid? SharedByObjectId
        {
            set { if (value.HasValue && value.Value != Guid.Empty) SharedByObject = new DtoObjectInfo() { Id = value.Value }; }
        }

        public virtual Guid? LockedById
        {
            set { if (value.HasValue && value.Value != Guid.Empty) LockedByObject = new DtoObjectInfo() { Id = value.Value }; }
        }


        [Newtonsoft.Json.JsonProperty("applicationId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid ApplicationId { get; set; }

        [Newtonsoft.Json.JsonProperty("topologyId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid TopologyDivisionId { get; set; }

        [Newtonsoft.Json.JsonProperty("inputType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual string InputType { get; set; }

        /// <summary>
        /// Nullable, so unlike Release it is dropped from JSON when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("releaseLastVersion", NullValueHandling = NullValueHandling.Ignore)]
        public virtual short? ReleaseLastVersion { get; set; }

        [Newtonsoft.Json.JsonProperty("comment", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Comment { get; set; }

    }
}
