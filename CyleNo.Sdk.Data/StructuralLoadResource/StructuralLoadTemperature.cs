/*
 * Temperature load with an optional constant change and optional changes along Y and Z. Null
 * values are left out of the JSON, and Type reports the class name.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadTemperature : StructuralLoadStatic
    {
        [JsonProperty("deltaTConstant", NullValueHandling = NullValueHandling.Ignore)]
        public double? DeltaTConstant { get; set; }

        [JsonProperty("deltaTY", NullValueHandling = NullValueHandling.Ignore)]
        public double? DeltaTY { get; set; }

        [JsonProperty("deltaTZ", NullValueHandling = NullValueHandling.Ignore)]
        public double? DeltaTZ { get; set; }

        protected override string Type => "StructuralLoadTemperature";
    }
}
