/*
 * Describes a slide show for Newtonsoft.Json: its project, texts, author, times and thumbnail,
 * plus the structure and structure element it may belong to.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.Authentication;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoSlideShow : BaseDto
    {
        [JsonProperty("projectId")]
        public virtual Guid ProjectId { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description")]
        public virtual string Description { get; set; }

        [JsonProperty("author")]
        public virtual DtoMediumUser Author { get; set; }

        /// <summary>
        /// CreatedAt and Modified are serialized under the keys created and changed.
        /// </summary>
        [JsonProperty("created")]
        public virtual DateTime CreatedAt { get; set; }

        [JsonProperty("changed")]
        public virtual DateTime Modified { get; set; }

        /// <summary>
        /// Unlike the other keys here, this one is written with a capital T.
        /// </summary>
        [JsonProperty("Thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Thumbnail { get; set; }

        /// <summary>
        /// Omitted while null, like the structure element id below.
        /// </summary>
        [JsonProperty("structureId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? StructureId { get; set; }

        /// <summary>
        /// SlideShows can be created on StructureElements
        /// </summary>
        [JsonProperty("structureElementId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? StructureElementId { get; set; }
    }
}
