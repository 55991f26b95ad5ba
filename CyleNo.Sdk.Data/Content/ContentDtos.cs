/*
 * Json.NET shapes of the shared content lists. Entries derived from BaseContentDto carry an id and
 * a name. Free attributes add a type, group and unit and are nested by DtoAttributeTopology into a
 * tree of named groups. Catalogs point to their type, country and norm, and catalog items hold
 * their values by key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Content
{
    /// <summary>
    /// An entry of the shared content lists (norms, countries, catalog types).
    /// </summary>
    public class BaseContentDto
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }
    }

    /// <summary>
    /// An attribute that a team or the content defines for objects.
    /// </summary>
    public class DtoFreeAttribute : BaseContentDto
    {
        /// <summary>
        /// Null values are left out of the written JSON, and a missing key leaves the property
        /// null.
        /// </summary>
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Type { get; set; }

        [JsonProperty("group", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Group { get; set; }

        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
        public virtual ContextUnitTypes? Unit { get; set; }
    }

    /// <summary>
    /// Free attributes arranged as a tree of named groups.
    /// </summary>
    public class DtoAttributeTopology
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Name { get; set; }

        /// <summary>
        /// These start as empty lists, so a group whose JSON lacks these keys still has lists to
        /// walk.
        /// </summary>
        [JsonProperty("attributes")]
        public virtual List<DtoFreeAttribute> Attributes { get; set; } = new List<DtoFreeAttribute>();

        [JsonProperty("children")]
        public virtual List<DtoAttributeTopology> Children { get; set; } = new List<DtoAttributeTopology>();
    }

    public class DtoCatalog : BaseContentDto
    {
        /// <summary>
        /// Guid.Empty is left out when written, so an unset link is not sent.
        /// </summary>
        [JsonProperty("typeId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid TypeId { get; set; }

        [JsonProperty("countryId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid CountryId { get; set; }

        [JsonProperty("normId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid NormId { get; set; }
    }

    public class DtoCatalogItem : BaseContentDto
    {
        [JsonProperty("catalogId")]
        public virtual Guid CatalogId { get; set; }

        /// <summary>
        /// The values are left to Json.NET, which gives nested objects and arrays as JToken;
        /// TypeConverter.ConvertTo can turn such values into property types.
        /// </summary>
        [JsonProperty("values", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Dictionary<string, object> Values { get; set; }
    }
}
