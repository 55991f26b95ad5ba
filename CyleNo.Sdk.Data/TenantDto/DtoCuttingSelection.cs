/*
 * Carries a cutting selection as JSON: a list of raw model-layer objects plus id lists for
 * topology nodes, selected objects and hidden objects. Any list left null is left out of the
 * output.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoCuttingSelection
    {
        [JsonProperty("modelLayer",  NullValueHandling = NullValueHandling.Ignore)]
        public List<JObject> ModelLayer {get; set;}
        [JsonProperty("topologyNodes",  NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> TopologyNodes {get; set;}
        [JsonProperty("selectedObjects",  NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> SelectedObjects { get; set; }
        [JsonProperty("hiddenObjects",  NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> HiddenObjects { get; set; }
    }
}
