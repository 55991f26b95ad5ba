/*
 * Defines the common JSON shape of a topology node for Newtonsoft.Json: parent reference, name,
 * type string, optional layer, number, level and audit data. Node classes that derive from it add
 * their own typed children list.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.Authentication;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoBaseTopology : BaseDto
    {
        /// <summary>
        /// No null handling is set here, so a node without a parent is written with an explicit
        /// null parent key.
        /// </summary>
        [JsonProperty("parent")]
        public virtual Guid? Parent { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("type")]
        public virtual string Type { get; set; }

        [JsonProperty("layerid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? Layerid { get; set; }

        [JsonProperty("number")]
        public virtual int Number { get; set; }

        [JsonProperty("level")]
        public virtual int Level { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore drops the key while the value is null, which is the default
        /// of a nullable DateTime.
        /// </summary>
        [JsonProperty("createdAt", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTime? CreatedAt { get; set; } = null;

        [JsonProperty("creator", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser Creator { get; set; }

        [JsonProperty("changed", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Changed { get; set; }

        [JsonProperty("changedBy", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser ChangedBy { get; set; }
    }
}
