/*
 * Describes one element assigned to a structure for Newtonsoft.Json: its structure, variant type,
 * IFC id, object id, name, number, and optional progress, date and color.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoStructureElement : BaseDto
    {
        [JsonProperty("structureId")]
        public virtual Guid StructureId { get; set; }

        /// <summary>
        /// Omitted from the JSON while it is Guid.Empty. StructureId and ObjectId have no such
        /// setting and are written even when empty.
        /// </summary>
        [JsonProperty("variantType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid VariantType { get; set; }

        [JsonProperty("ifcGloballyUniqueId")]
        public virtual string IfcGloballyUniqueId { get; set; }

        [JsonProperty("objectId")]
        public virtual Guid ObjectId { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("nr")]
        public virtual int Nr { get; set; }

        [JsonProperty("progress", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? Progress { get; set; }

        [JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Date { get; set; }

        [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
        public virtual uint? Color { get; set; }
    }
}
