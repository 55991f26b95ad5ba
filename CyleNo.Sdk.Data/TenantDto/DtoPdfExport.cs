/*
 * Names the PDF file for an export. A slide-show variant adds the slide show id. A null file name
 * is left out.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoPdfExport
    {
        [JsonProperty("pdfFileName", NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }
    }

    public class DtoPdfSlideShowExport : DtoPdfExport
    {
        [JsonProperty("slideShowId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid SlideShowId { get; set; }
    }
}
