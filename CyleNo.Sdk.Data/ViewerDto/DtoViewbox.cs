/*
 * Extends BaseDto with a box given by an x, y, z position and a width, height and depth. All six
 * values are doubles written under lowercase JSON keys.
 */
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.ViewerDto
{
    public class DtoViewbox : BaseDto
    {
        [JsonProperty("x")]
        public virtual double X { get; set; }

        [JsonProperty("y")]
        public virtual double Y { get; set; }

        [JsonProperty("z")]
        public virtual double Z { get; set; }

        [JsonProperty("width")]
        public virtual double Width { get; set; }

        [JsonProperty("height")]
        public virtual double Height { get; set; }

        [JsonProperty("depth")]
        public virtual double Depth { get; set; }
    }
}
