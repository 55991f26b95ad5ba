/*
 * Adds a coordinate array, sent as "coordinates", to the fields of BaseDto.
 */
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.ViewerDto
{
    public class DtoUv : BaseDto
    {
        [JsonProperty("coordinates")]
        public virtual double[] Coordinates { get; set; }
    }
}
