/*
 * Describes a model payload for JSON: element, face and vertex counts, a view box, colours,
 * material surface ids, a project offset and the list of objects. Null members are dropped from
 * the output. The face and vertex counts are dropped when they are 0. The element count and the
 * objects list carry no such setting. DtoProjectOffset holds three plain double offsets with no
 * handling setting, so 0 offsets are written like any other value.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.DbCore;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoProjectOffset
    {
        [JsonProperty("offsetX")] 
        public double OffsetX { get; set; }
        [JsonProperty("offsetY")] 
        public double OffsetY { get; set; }
        [JsonProperty("offsetZ")] 
        public double OffsetZ { get; set; }
    }
    public class DtoModel
    {
        [JsonProperty("elementsCount")]
        public int ElementCount { get; set; }
        
        /// <summary>
        /// DefaultValueHandling.Ignore leaves a count of 0 out of the output, and a payload without
        /// the key reads back as 0.
        /// </summary>
        [JsonProperty("faceCount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int FaceCount { get; set; }
        
        [JsonProperty("verticesCount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int VerticesCount { get; set; }
        
        [JsonProperty("viewbox", NullValueHandling = NullValueHandling.Ignore)]
        public ThreeJsViewBox Viewbox { get; set; }
        
        [JsonProperty("colors", NullValueHandling = NullValueHandling.Ignore)]
        public IList<uint> Colors { get; set; }
        
        [JsonProperty("materialsurfaces", NullValueHandling = NullValueHandling.Ignore)]
        public IList<Guid> MaterialSurfaces { get; set; }
        
        [JsonProperty("projectOffset", NullValueHandling = NullValueHandling.Ignore)]
        public DtoProjectOffset ProjectOffset { get; set; }
        
        [JsonProperty("objects")]
        public IList<DtObject> Objects { get; set; }
    }
}
