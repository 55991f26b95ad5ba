/*
 * Static planar force with optional X, Y and Z components; null components are left out of the
 * JSON. Type reports the class name.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadPlanarForce : StructuralLoadStatic
    {
        [JsonProperty("planarForceX", NullValueHandling = NullValueHandling.Ignore)]
        public double? PlanarForceX { get; set; }

        [JsonProperty("planarForceY", NullValueHandling = NullValueHandling.Ignore)]
        public double? PlanarForceY { get; set; }

        [JsonProperty("planarForceZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? PlanarForceZ { get; set; }

        protected override string Type => "StructuralLoadPlanarForce";
    }
}
