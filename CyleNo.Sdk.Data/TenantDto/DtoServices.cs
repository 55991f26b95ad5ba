/*
 * Bundles the optional service configurations for one request: clash detection, post processing,
 * hierarchy, assembly, hidden and cutting calculation, derivation and base quantities. Each
 * service member is omitted from JSON when null, so only the services that are set appear in the
 * payload. The runAsync flag is always written.
 */
using CyleNo.SDK.Data.V2;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.CloudDefinitions;
using CyleNo.Sdk.Data.DtoIfc;
using CyleNo.Sdk.Data.DtoProperties;
using CyleNo.Sdk.Data.ServiceCore;
using CyleNo.Sdk.Data.Utilities;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
#pragma warning disable CS1998


namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoServices
    {
        [JsonProperty("clashDetection", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoClashDetection ClashDetection { get; set; }

        [JsonProperty("postProcess", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoPostProcess PostProcess { get; set; }

        [JsonProperty("applyHierarchy", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoApplyHierarchy ApplyHierarchy { get; set; }

        [JsonProperty("assembly", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoExternalService Assembly { get; set; }


        [JsonProperty("hiddenCalculation", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoHiddenCalculation HiddenCalculation { get; set; }

        [JsonProperty("cuttingCalculation", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoCuttingCalculation CuttingCalculation { get; set; }

        [JsonProperty("derivation", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoDerivation Derivation { get; set; }

        [JsonProperty("baseQuantities", NullValueHandling = NullValueHandling.Ignore)]
        public virtual QtoService BaseQuantities { get; set; }

        [Newtonsoft.Json.JsonProperty("runAsync")]
        public bool RunAsnyc { get; set; }


        /// <summary>
        /// Response and IntPtrInstance are excluded from JSON and exist only in memory alongside
        /// the request.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public object Response { get; set; }

        [Newtonsoft.Json.JsonIgnore()]
        public IntPtr IntPtrInstance { get; set; }
    }

    /// <summary>
    /// Payload for an external service. The project id is always written, the model id only when
    /// non-null, and Data is serialized in whatever shape its runtime object has.
    /// </summary>
    public class DtoExternalService
    {
        [JsonProperty("projectId")]
        public Guid ProjectId { get; set; }

        [JsonProperty("modelId", NullValueHandling = NullValueHandling.Ignore)]
        public string ModelId { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }
    }

}
