using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// A single attribute entry; Group is left out of the JSON when null, while Key and Value are
    /// always written.
    /// </summary>
    public class DtoAttribute
    {
         /// <summary>
        /// Attribute group
        /// </summary>
        [JsonProperty("group", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Group { get; set; }

        /// <summary>
        /// Attribute name
        /// </summary>
        [JsonProperty("key")]
        public virtual string Key { get; set; }

        /// <summary>
        /// Attribute value
        /// </summary>
        [JsonProperty("value")]
        public virtual object Value { get; set; }
    }
}
