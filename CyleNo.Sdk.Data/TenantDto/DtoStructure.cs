/*
 * Describes a structure node for Newtonsoft.Json. It is attached either to a project through
 * ProjectId or to another structure through ParentId, and carries optional dates, color, KPI and
 * heat inputs, audit data and a folder role. Two ignored, computed properties read these links:
 * Parent picks the nearest parent id, and Relation labels the kind of link from StructureType and
 * ProjectId.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.UserAdministration;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoStructure : BaseDto
    {
        [JsonProperty("projectId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? ProjectId { get; set; }

        [JsonProperty("parentId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? ParentId { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        /// <summary>
        /// Relation compares this value with an exact, case-sensitive string match against
        /// ObjectStructure.
        /// </summary>
        [JsonProperty("type")]
        public virtual string StructureType { get; set; }

        [JsonProperty("nr")]
        public virtual int Nr { get; set; }

        [JsonProperty("startDate", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? StartDate { get; set; }

        [JsonProperty("endDate", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? EndDate { get; set; }

        [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
        public virtual uint? Color { get; set; }

        /// <summary>
        /// The KPI and heat inputs are nested objects and are left out of the JSON while null.
        /// </summary>
        [JsonProperty("kpiInput", NullValueHandling = NullValueHandling.Ignore)]
        public virtual KpiStructureInput KpiInput { get; set; }

        [JsonProperty("buildHeat", NullValueHandling = NullValueHandling.Ignore)]
        public virtual BuildStructureHeat BuildHeat { get; set; }

        /// <summary>
        /// Computed on every read and never serialized.
        /// </summary>
        [JsonIgnore]
        public string Relation
        {
            get
            {
                // Any ProjectId gives a project-level label; otherwise the result is
                // Structure-Structure. For example, type ObjectStructure with ProjectId set yields
                // Object-Structure, and any other type with ProjectId null yields
                // Structure-Structure.
                if (StructureType == "ObjectStructure")
                    relation = ProjectId != null ? "Object-Structure" : "Structure-Structure";
                else
                    relation = ProjectId != null ? "Project-Structure" : "Structure-Structure";
                // The result is also stored in the private relation field, which only this getter
                // writes.
                return relation;
            }
        }

        [JsonIgnore]
        public Guid Parent
        {
            get
            {
                // ParentId is used when set, then ProjectId, then Guid.Empty. With ParentId null
                // and ProjectId P, Parent is P.
                return ParentId ?? (ProjectId ?? Guid.Empty);
            }
        }

        [JsonProperty("allowedTypes", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> AllowedTypes { get; set; }

        [JsonProperty("disableElementAssignment", NullValueHandling = NullValueHandling.Ignore)]
        public bool? DisableElementAssignment { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore drops these keys while their values are null.
        /// </summary>
        [JsonProperty("attributeId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid? AttributeId { get; set; } = null;

        [JsonProperty("variantType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid? VariantType { get; set; } = null;

        [JsonProperty("createdAt", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTime? CreatedAt { get; set; } = null;

        [JsonProperty("creator", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser Creator { get; set; }

        [JsonProperty("changed", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Changed { get; set; }

        [JsonProperty("changedBy", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser ChangedBy { get; set; }

        [JsonProperty("restricted", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? Restricted { get; set; }

        [JsonProperty("folderRole", NullValueHandling = NullValueHandling.Ignore)]
        public DtoRoleInfo FolderRole { get; set; }

        [JsonProperty("prefix", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Prefix { get; set; }

        /// <summary>
        /// Only the Relation getter touches this field.
        /// </summary>
        private string relation;
    }
}
