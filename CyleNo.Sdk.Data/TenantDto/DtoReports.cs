/*
 * One property and value string pair in a report; JSON leaves out either field when it is null.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoReports
    {
        [JsonProperty("property", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual string Property { get; set; }

        [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual string Value { get; set; }

    }
}
