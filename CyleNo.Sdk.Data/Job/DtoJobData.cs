using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Job
{
    /// <summary>
    /// Base payload shared by the import and export job data. None of its members ignore null, so
    /// all five keys appear in every serialized job. This JSON is distinct from DtoImportJob, which
    /// declares its own projectId and modelId.
    /// </summary>
    public class DtoJobData
    {
        /// <summary>
        /// DtoTeam acts as tenant for multitenant operation
        /// </summary>
        [JsonProperty("teamSlug")]
        public virtual string TeamSlug { get; set; }

        /// <summary>
        /// ID of the DtoProject
        /// </summary>
        [JsonProperty("projectId")]
        public virtual Guid ProjectId { get; set; }

        /// <summary>
        /// Name of the DtoProject (not longer supported - should not be needed anymore)
        /// </summary>
        [JsonProperty("projectName")]
        public virtual string ProjectName { get; set; }

        /// <summary>
        /// id of the DtoModel
        /// </summary>
        [JsonProperty("modelId")]
        public virtual Guid ModelId { get; set; }

        /// <summary>
        /// name of the DtoModel
        /// </summary>
        [JsonProperty("modelName")]
        public virtual string ModelName { get; set; }

    }
}
