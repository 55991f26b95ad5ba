/*
 * Describes one slide of a slide show for Newtonsoft.Json: the owning show id, texts, camera state
 * and scene strings, scene ids, times, author, thumbnail and position.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.Authentication;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoSlide : BaseDto
    {
        [JsonProperty("slideShowId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? SlideShowId { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// The CameraState property is stored under the JSON key slideInfo.
        /// </summary>
        [JsonProperty("slideInfo", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string CameraState { get; set; }

        [JsonProperty("scene", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Scene { get; set; }

        [JsonProperty("scenesId", NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> ScenesId { get; set; }

        /// <summary>
        /// Created and Changed are non-nullable, so an unset value is serialized as
        /// DateTime.MinValue rather than omitted.
        /// </summary>
        [JsonProperty("created")]
        public virtual DateTime Created { get; set; }

        [JsonProperty("changed")]
        public virtual DateTime Changed { get; set; }

        [JsonProperty("author")]
        public virtual DtoMediumUser Author { get; set; }
        
        [JsonProperty("thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Thumbnail { get; set; }
        
        /// <summary>
        /// Stored under the key index. An int is never null, so the key is always written, with 0
        /// when unset.
        /// </summary>
        [JsonProperty("index", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int OrderNumber { get; set; } = 0;
    }
}
