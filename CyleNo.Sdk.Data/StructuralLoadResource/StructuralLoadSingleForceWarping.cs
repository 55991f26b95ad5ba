/*
 * Adds an optional warping moment, serialized under the key "WarpingMoment"; Type is inherited
 * from StructuralLoadSingleForce.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadSingleForceWarping : StructuralLoadSingleForce
    {
        [JsonProperty("WarpingMoment", NullValueHandling = NullValueHandling.Ignore)]
        public double? WarpingMoment { get; set; }
    }
}
