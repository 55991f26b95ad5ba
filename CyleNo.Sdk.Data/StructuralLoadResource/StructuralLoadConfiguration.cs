/*
 * Serializes a load configuration as two lists, "locations" as numbers and "values" as
 * load-or-result entries, and reports its own Type name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public class StructuralLoadConfiguration : StructuralLoad
    {
        [JsonProperty("locations")]
        public List<double> Locations { get; set; }

        [JsonProperty("values")]
        public List<StructuralLoadOrResult> Values { get; set; }

        protected override string Type => "StructuralLoadConfiguration";
    }
}
