/*
 * Describes a static linear load with force and moment components along X, Y and Z. Each component
 * is nullable and left out of the JSON when null, so unset parts are not written. Type reports
 * this class's name.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadLinearForce : StructuralLoadStatic
    {
        [JsonProperty("linearForceX", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearForceX { get; set; }

        [JsonProperty("linearForceY", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearForceY { get; set; }

        [JsonProperty("linearForceZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearForceZ { get; set; }

        [JsonProperty("linearMomentX", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearMomentX { get; set; }

        [JsonProperty("linearMomentY", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearMomentY { get; set; }

        [JsonProperty("linearMomentZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? LinearMomentZ { get; set; }

        protected override string Type => "StructuralLoadLinearForce";
    }
}
