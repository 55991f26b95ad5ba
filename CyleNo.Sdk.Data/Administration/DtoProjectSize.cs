/*
 * Reports project, model and revision counts and sizes, each group paired with a Calculate flag.
 * All nine values are plain ints and bools, so anything not filled in reads as zero or false.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class DtoProjectSize
    {
        [JsonProperty("calculateProjects")]
        public virtual bool CalculateProjects { get; set; }

        [JsonProperty("projectsCount")]
        public virtual int ProjectsCount { get; set; }

        /// <summary>
        /// The key is "projectsSizeMByte" while the property is ProjectsSizeMbyte. The attribute
        /// decides the name on the wire.
        /// </summary>
        [JsonProperty("projectsSizeMByte")]
        public virtual int ProjectsSizeMbyte { get; set; }

        [JsonProperty("calculateModels")]
        public virtual bool CalculateModels { get; set; }

        [JsonProperty("modelsCount")]
        public virtual int ModelsCount { get; set; }

        [JsonProperty("modelsSizeMByte")]
        public virtual int ModelsSizeMByte { get; set; }
        
        [JsonProperty("calculateRevisions")]
        public virtual bool CalculateRevisions { get; set; }

        [JsonProperty("revisionsCount")]
        public virtual int RevisionsCount { get; set; }

        [JsonProperty("revisionsSizeMByte")]
        public virtual int RevisionsSizeMbyte { get; set; }
    }
}
