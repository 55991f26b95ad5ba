/*
 * Extends a structure into a tree node that carries child structures, assigned elements and
 * attribute values, and keeps custom tables with their variant mapping in memory only. The copy
 * constructor turns a flat DtoStructure into such a node with empty collections. The IFC subclass
 * adds a global IFC id.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyleNo.Sdk.Data.DbCore;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoStructureEx : DtoStructure
    {
        public DtoStructureEx()
        {
        }

        /// <summary>
        /// Copies Id, parent links, texts, type, number, dates, color, the element assignment flag,
        /// audit data and Restricted. KpiInput, BuildHeat, AllowedTypes, AttributeId, VariantType,
        /// FolderRole and Prefix keep their defaults.
        /// </summary>
        public DtoStructureEx(DtoStructure obj)
        {
            Id = obj.Id;
            ProjectId = obj.ProjectId;
            ParentId = obj.ParentId;
            Name = obj.Name;
            Description = obj.Description;
            StructureType = obj.StructureType;
            Nr = obj.Nr;
            StartDate = obj.StartDate;
            EndDate = obj.EndDate;
            Color = obj.Color;
            DisableElementAssignment = obj.DisableElementAssignment;
            CreatedAt = obj.CreatedAt;
            Changed = obj.Changed;
            ChangedBy = obj.ChangedBy;
            Creator = obj.Creator;
            // The collections start empty so children and elements can be added at once.
            // Attributes is not created here and stays null, as do all collections after the
            // parameterless constructor.
            Children = new List<DtoStructureEx>();
            Elements = new List<DtoStructureElement>();
            CustomTables = new List<DtoCustomTable>();
            TablesToVariantGuids = new Dictionary<Guid, Guid>();
            Restricted = obj.Restricted;
        }

        /// <summary>
        /// A Guid is never null, so this key is always written, including Guid.Empty.
        /// </summary>
        [JsonProperty("structureTypeId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid StructureTypeId { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore drops these keys only while they are null; an empty list is
        /// still written as [].
        /// </summary>
        [JsonProperty("children", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<DtoStructureEx> Children { get; set; }

        [JsonProperty("elements", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<DtoStructureElement> Elements { get; set; }

        [JsonProperty("attributes", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Dictionary<Guid, Object> Attributes { get; set; }

        [JsonIgnore]
        public List<DtoCustomTable> CustomTables { get; set; }

        [JsonIgnore]
        public Dictionary<Guid, Guid> TablesToVariantGuids { get; set; } //[ISO GUId, VariantTypeGuid ]

        [JsonProperty("topologyNodeId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid TopologyNodeId { get; set; }
    }

    public class DtoStructureExIfc : DtoStructureEx
    {
        public DtoStructureExIfc()
        {
            GlobalIfcId = string.Empty; // make is POSTable    
        }

        [JsonProperty("globalIfcId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string GlobalIfcId { get; set; }
    }
}
