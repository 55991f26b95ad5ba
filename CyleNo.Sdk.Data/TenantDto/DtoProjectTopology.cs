/*
 * Carries a project topology's display settings as JSON: an id, an optional division topology id,
 * revision numbers, visibility, an opaque flag and an opacity value. The null setting drops the
 * division topology id and the revisions when they are null. The bool and double members are value
 * types, so the null setting never drops them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoProjectTopology
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("divisionTopologyId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? DivisionTopologyId { get; set; }

        [JsonProperty("revisions", NullValueHandling = NullValueHandling.Ignore)]
        public virtual IEnumerable<int> Revisions { get; set; }

        [JsonProperty("visible", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool Visible { get; set; }

        [JsonProperty("opaque", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool Opaque { get; set; }

        [JsonProperty("opacity", NullValueHandling = NullValueHandling.Ignore)]
        public double Opacity { get; set; }
    }
}
