/*
 * Defines the recursive node shapes in which topology trees are serialized with Newtonsoft.Json: a
 * slim node, a full topology node, a structure node, a revision node and an element-type node.
 * Each holds a Children sequence of its own type, so a whole tree is written as one nested
 * document. The slim node derives directly from BaseDto, and the next three derive from
 * DtoBaseTopology. TopologyInputData is a separate options object whose constructor sets its
 * defaults.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.UserAdministration;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Shortform of DtoTopology with reduced properties to use in UI. DtoBaseTopology is not used as some properties
    /// are not funktional whe children are embedded
    /// Use P: "children" in the app
    /// </summary>
    public class DtoTopologyShort : BaseDto
    {
        /// <summary>
        /// No null handling is set, so a leaf without children is written with children set to
        /// null.
        /// </summary>
        [JsonProperty("children")]
        public virtual IEnumerable<DtoTopologyShort> Children { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Type is a free string, not an enum.
        /// </summary>
        [JsonProperty("type")]
        public virtual string Type { get; set; }

        [JsonProperty("layerid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? Layerid { get; set; }

        [JsonProperty("elementTypeId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? ElementTypeId { get; set; }

        [JsonProperty("isChild", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? IsChild { get; set; }

        [JsonProperty("ifcId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string IfcId { get; set; }
    }


    /// <summary>
    /// Adds to the base node its children, a tbNr number, an allplanGuid id, IFC type and id, an
    /// empty-node flag, element type, division and a child flag. Each of these is omitted while
    /// null, except children.
    /// </summary>
    public class DtoTopology : DtoBaseTopology
    {
        [JsonProperty("children")]
        public virtual IEnumerable<DtoTopology> Children { get; set; }

        [JsonProperty("tbNr", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? TbNr { get; set; }

        [JsonProperty("allplanGuid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? Allplan_GUID { get; set; }

        [JsonProperty("ifcType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string IfcType { get; set; }

        [JsonProperty("ifcId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string IfcId { get; set; }

        [JsonProperty("emptyNode", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? EmptyNode { get; set; }

        [JsonProperty("elementTypeId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? ElementTypeId { get; set; }

        [JsonProperty("divisionId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? DivisionId { get; set; }

        [JsonProperty("isChild", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? IsChild { get; set; }
    }


    /// <summary>
    /// Adds color, attribute values keyed by Guid, the structure element id, folder role, a
    /// role-set-by-user flag, Restricted and a prefix.
    /// </summary>
    public class DtoTopologyStructure : DtoBaseTopology
    {
        [JsonProperty("children")]
        public virtual IEnumerable<DtoTopologyStructure> Children { get; set; }

        [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
        public virtual uint? Color { get; set; }

        /// <summary>
        /// Starts as null and is left out of the JSON until set.
        /// </summary>
        [JsonProperty("attributes", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Dictionary<System.Guid, object> Attributes { get; set; } = null;

        [JsonProperty("structureElementId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? structureElementId { get; set; }

        [JsonProperty("folderRole", NullValueHandling = NullValueHandling.Ignore)]
        public DtoRoleInfo FolderRole { get; set; }

        [JsonProperty("roleSetByUser", NullValueHandling = NullValueHandling.Ignore)]
        public bool? RoleSetByUser { get; set; }

        [JsonProperty("restricted", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? Restricted {get;set;}

        [JsonProperty("prefix", NullValueHandling = NullValueHandling.Ignore)]
        public string Prefix { get; set; }
    }


    /// <summary>
    /// Adds a revision number to each node; as an int, it is always written.
    /// </summary>
    public class DtoRevisionComparisonTopology : DtoBaseTopology
    {
        [JsonProperty("children")]
        public virtual IEnumerable<DtoRevisionComparisonTopology> Children { get; set; }

        [JsonProperty("revision")]
        public virtual int Revision { get; set; }
    }


    /// <summary>
    /// Parent and OrderNumber carry JsonIgnore and never appear in the JSON. Parent is a string
    /// here, not a Guid as in the topology nodes.
    /// </summary>
    public class DtoElementTypeStructure : BaseDto
    {
        [JsonIgnore]
        public virtual string Parent { get; set; }

        [JsonProperty("type")]
        public virtual string Type { get; set; }

        [JsonProperty("layer")]
        public virtual string Layer { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("children")]
        public virtual IEnumerable<DtoElementTypeStructure> Children { get; set; }

        [JsonProperty("category")]
        public virtual string Category { get; set; }

        [JsonProperty("ifcType", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string IfcType { get; set; }

        [JsonIgnore]
        public virtual int OrderNumber { get; set; }
    }

    /// <summary>
    /// A plain options object with no JSON attributes, so Newtonsoft.Json would use the property
    /// names themselves as keys.
    /// </summary>
    public class TopologyInputData
    {
        public bool AllplanData { get; set; }

        public System.Guid VariantTypeId { get; set; }

        public bool HideStructureElement { get; set; }

        public bool WithFreeAttributes { get; set; }

        public bool WithIfc { get; set; }

        public DbObjectType RootObjectType { get; set; }

        /// <summary>
        /// For KPI only
        /// </summary>
        public System.Guid? ProjectId { get; set; }

        /// <summary>
        /// Of the flags, only HideStructureElement and WithIfc start true. VariantTypeId is
        /// Guid.Empty, RootObjectType is DbObjectType.Unknown, and ProjectId is left null.
        /// </summary>
        public TopologyInputData()
        {
            AllplanData = false;
            VariantTypeId = Guid.Empty;
            HideStructureElement = true;
            WithFreeAttributes = false;
            WithIfc = true;
            RootObjectType = DbObjectType.Unknown;
        }
    }
}
