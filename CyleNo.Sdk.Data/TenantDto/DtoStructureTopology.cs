using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// StructureTopology
    /// </summary>
    public class DtoStructureTopology : DtoStructure
    {
        /// <summary>
        /// Structure carrying an attached hierarchy topology.
        /// </summary>
        public DtoStructureTopology()
        {

        }

        /// <summary>
        /// Copies only core fields; audit, KPI, heat, role and element-assignment data are not
        /// carried over, and HierarchyTopology stays null.
        /// </summary>
        public DtoStructureTopology(DtoStructure obj)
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
            Restricted = obj.Restricted;
        }

        [JsonProperty("hierarchyTopology", NullValueHandling = NullValueHandling.Ignore)]
        public DtoHierarchyTopology HierarchyTopology { get; set; }
    }

    /// <summary>
    /// An object/structure can be represented on KPI-Server by its ID (for Structure/Project) and SequenceId (for Snapshot or evaluationrequest).
    /// A structure with child structures can represent a hierarchie of sequences.
    /// </summary>
    public class KpiStructureInput
    {
        /// <summary>
        /// ServerUrl of KPI-Server
        /// </summary>
        [JsonProperty("serverUrl")]
        public string ServerUrl { get; set; }

        /// <summary>
        /// Id of an object (project or structure)
        /// </summary>
        [JsonProperty("projectId")]
        public System.Guid ProjectId { get; set; }

        /// <summary>
        /// SequenceId of a Snapshot object
        /// </summary>
        [JsonProperty("snapshotId")]
        public System.Guid SnapshotId { get; set; }

        /// <summary>
        /// SequenceId of evaluationrequest if available
        /// </summary>
        [JsonProperty("evaluationRequestId")]
        public System.Guid EvaluationRequestId { get; set; }
    }

    /// <summary>
    /// An object/structure can be represented on Eta-Heat-Server by path of the attribute table and column name.
    /// A structure with child structures can be used to represent the qualities and the realisation directly aside each other.
    /// </summary>
    public class BuildStructureHeat
    {
        /// <summary>
        /// Represents the analysed element type for this object/structure if available
        /// </summary>
        [JsonProperty("elementType")]
        public System.Guid ElementType { get; set; }

        /// <summary>
        /// Name of the attribute table to use for quality representatives 
        /// </summary>
        [JsonProperty("tableName")]
        public string TableName { get; set; }

        /// <summary>
        /// Filter expression for member elements (up to 20 characters)
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// Filter expression2 for member elements (up to 20 characters)
        /// </summary>
        [JsonProperty("valueTo")]
        public string ValueTo { get; set; }

        /// <summary>
        /// Name of the table column with quality representatives 
        /// </summary>
        [JsonProperty("columnName")]
        public string ColumnName { get; set; }
    }
}
