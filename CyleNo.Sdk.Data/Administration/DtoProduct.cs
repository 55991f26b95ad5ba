/*
 * Describes a product: id, bimId, name, description, platform, timestamp and an active flag.
 * bimId, description, platform and the timestamp are left out of JSON when null, while id, name
 * and active are always written. The string fields also carry BimConverterNoNulls.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Server.Data.Attributes;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoProduct
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("bimId", NullValueHandling = NullValueHandling.Ignore)]
        [BimConverterNoNulls]
        public virtual string BimId { get; set; }

        [JsonProperty("name")]
        [BimConverterNoNulls]
        public virtual string Name { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        [BimConverterNoNulls]
        public virtual string Description { get; set; }

        [JsonProperty("platform", NullValueHandling = NullValueHandling.Ignore)]
        [BimConverterNoNulls]
        public virtual string Platform { get; set; }

        [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? TimeStamp { get; set; }

        /// <summary>
        /// Non-nullable, so a payload without "active" deserializes as false.
        /// </summary>
        [JsonProperty("active")]
        public virtual bool Active { get; set; }
    }
}
