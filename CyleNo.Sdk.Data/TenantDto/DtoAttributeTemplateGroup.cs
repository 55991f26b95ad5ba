using CyleNo.Sdk.Data.Content;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Gruppe für Projektattribut-Vorlage
    /// </summary>
    public class DtoAttributeTemplateGroup
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Beschreibung
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        /// <summary>
        /// Liste von Template Attributen
        /// </summary>
        [JsonProperty("freeattributes", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoFreeAttribute> FreeAttributes { get; set; }

        /// <summary>
        /// Liste von Gruppen
        /// </summary>
        [JsonProperty("groups", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoAttributeTemplateGroup> Groups { get; set; }
    }

}
