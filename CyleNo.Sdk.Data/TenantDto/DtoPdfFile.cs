/*
 * Result of a PDF request: the produced attachment or an error message, each left out of the JSON
 * when it is null.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoPdfFile
    {
        [JsonProperty("pdfAttachment", NullValueHandling = NullValueHandling.Ignore)]
        public DtoAttachment PdfAttachment { get; set; }
        [JsonProperty("errorMessage", NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorMessage { get; set; }
    }
}
