using System;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Server.Data.Attributes;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Setting
{
    public class DtoSetting : BaseDto
    {
        /// <summary>
        /// Key
        /// </summary>
        [JsonProperty("key")]
        [BimConverterNoNulls]
        public virtual string Key { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [JsonProperty("value")]
        [BimConverterNoNulls]
        public virtual string Value { get; set; }

        /// <summary>
        /// Updated
        /// </summary>
        [JsonProperty("updated")]
        public virtual DateTime Updated { get; set; }

        /// <summary>
        /// If user Setting, the id is stored
        /// </summary>
        [JsonProperty("userId")]
        public virtual Guid UserId { get; set; }

        /// <summary>
        /// If application Setting, the id is stored
        /// </summary>
        [JsonProperty("appId")]
        public virtual Guid AppId { get; set; }
    }
}
