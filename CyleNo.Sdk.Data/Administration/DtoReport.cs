/*
 * DtoReport extends BaseDto with an object id, source, topic, optional reference and date.
 * DtoReportRequest adds a name and a start and end date. ReportSource supplies a source string
 * constant.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoReport : BaseDto
    {
        public virtual Guid ObjectId { get; set; }
        public virtual string Source { get; set; }
        public virtual string Topic { get; set; }
        public virtual Guid? ReferenceId { get; set; }
        public virtual DateTime Date { get; set; }
    }

    public class DtoReportRequest : DtoReport
    {
        [JsonProperty("name")]
        public virtual string Name { get; set; }
        [JsonProperty("startdate")]
        public virtual DateTime StartDate { get; set; }
        [JsonProperty("enddate")]
        public virtual DateTime EndDate { get; set; }
    }

    public static class ReportSource
    {
        /// <summary>
        /// Static readonly, so the value can be read but not reassigned.
        /// </summary>
        public static readonly string TermsAndConditions = "TermsAndConditions";
    }
}
