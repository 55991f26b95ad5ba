/*
 * Pairs two attribute groups, serialized under the oldValues and newValues keys, with whatever
 * data the base object holds.
 */
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Messages
{
    public class DtoUpdateMessage : BaseDto
    {
        [JsonProperty("oldValues")]
        public virtual DtoAttributesGroup OldValues { get; set; }

        [JsonProperty("newValues")]
        public virtual DtoAttributesGroup NewValues { get; set; }


    }
}
