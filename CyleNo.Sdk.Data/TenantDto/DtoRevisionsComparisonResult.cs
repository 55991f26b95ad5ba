/*
 * Holds the outcome of comparing two revision numbers of one division, together with who computed
 * it, when, a status text and an up-to-date flag. Results are sorted into four buckets: inserted,
 * deleted, changed geometry and changed. Each bucket is a list of element comparisons that pair an
 * optional first and second element snapshot. DtoComparedElement.AddProperty creates its attribute
 * group on first use and delegates the add to it.
 */
using CyleNo.Sdk.Data.Authentication;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoRevisionsComparisonResult
    {
        [Newtonsoft.Json.JsonProperty("divisionId")]
        public Guid DivisionId { get; set; }
        [Newtonsoft.Json.JsonProperty("firstRevision")]
        public int FirstRevision { get; set; }
        [Newtonsoft.Json.JsonProperty("secondRevision")]
        public int SecondRevision { get; set; }
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
        [Newtonsoft.Json.JsonProperty("isUpToDate")]
        public bool IsUpToDate { get; set; }
        [Newtonsoft.Json.JsonProperty("calculatedAt")]
        public DateTime CalculatedAt { get; set; }
        [Newtonsoft.Json.JsonProperty("calculatedBy")]
        public DtoShortUser User { get; set; }
        [Newtonsoft.Json.JsonProperty("inserted")]
        public DtoRevisionsComparisonTypeResults Inserted { get; set; }
        [Newtonsoft.Json.JsonProperty("deleted")]
        public DtoRevisionsComparisonTypeResults Deleted { get; set; }
        [Newtonsoft.Json.JsonProperty("changedGeometry")]
        public DtoRevisionsComparisonTypeResults ChangedGeometry { get; set; }
        [Newtonsoft.Json.JsonProperty("changed")]
        public DtoRevisionsComparisonTypeResults Changed { get; set; }
    }


    public class DtoRevisionsComparisonTypeResults
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("resultObjects")]
        public List<DtoRevisionElementComparison> ResultObjects { get; set; }
    }
    /// <summary>
    /// One compared object; either FirstElement or SecondElement may be absent, and each is omitted
    /// from JSON when null.
    /// </summary>
    public class DtoRevisionElementComparison
    {
        [Newtonsoft.Json.JsonProperty("comparisonObjectId")]
        public Guid ComparisonObjectId { get; set; }
        [Newtonsoft.Json.JsonProperty("disciplineId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid? DisciplineId { get; set; }
        [Newtonsoft.Json.JsonProperty("lastTopologyId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid? LastTopologyId { get; set; }
        [Newtonsoft.Json.JsonProperty("first", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoComparedElement FirstElement { get; set; }
        [Newtonsoft.Json.JsonProperty("second", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoComparedElement SecondElement { get; set; }
        /// <summary>
        /// A public field rather than a property, and excluded from JSON, so its value never leaves
        /// the process through serialization.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Count;
    }

    public class DtoComparedElement
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }
        /// <summary>
        /// Kept out of JSON, so a deserialized element holds Guid.Empty here until code sets it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Guid ElementType { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("parentId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid? ParentId { get; set; }
        [Newtonsoft.Json.JsonProperty("attributes", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoAttributesGroup Attributes { get; set; }

        /// <summary>
        /// Returns whatever the group's AddProperty reports, passing true as its third argument. A
        /// null Attributes is replaced first, so the first add on a fresh element does not fail.
        /// </summary>
        public bool AddProperty(string propertyName, object propertyValue)
        {
            if (Attributes == null)
                Attributes = new DtoAttributesGroup();

            return Attributes.AddProperty(propertyName, propertyValue, true);
        }
    }
}
