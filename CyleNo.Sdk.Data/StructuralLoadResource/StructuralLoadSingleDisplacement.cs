/*
 * Prescribed single displacement: three translations and three rotations, each nullable and left
 * out of the JSON when unset. Type reports the class name, as in the other static loads in this
 * namespace.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadSingleDisplacement : StructuralLoadStatic
    {
        [JsonProperty("displacementX", NullValueHandling = NullValueHandling.Ignore)]
        public double? DisplacementX { get; set; }

        [JsonProperty("displacementY", NullValueHandling = NullValueHandling.Ignore)]
        public double? DisplacementY { get; set; }

        [JsonProperty("displacementZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? DisplacementZ { get; set; }

        [JsonProperty("rotationalDisplacementRX", NullValueHandling = NullValueHandling.Ignore)]
        public double? RotationalDisplacementRX { get; set; }

        [JsonProperty("rotationalDisplacementRY", NullValueHandling = NullValueHandling.Ignore)]
        public double? RotationalDisplacementRY { get; set; }

        [JsonProperty("rotationalDisplacementRZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? RotationalDisplacementRZ { get; set; }

        protected override string Type => "StructuralLoadSingleDisplacement";
    }
}
