using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// Role defined for one project; Id and ProjectId are filled in by the Core layer.
    /// </summary>
    public class DtoCustomProjectRole
    {
        /// <summary>
        /// id - managed at Core layer
        /// </summary>
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }



        /// <summary>
        /// name of the role
        /// </summary>
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// some description
        /// </summary>
        [JsonProperty("description")]
        public virtual string Description { get; set; }



        /// <summary>
        /// id of project this role belongs to - managed at Core layer
        /// </summary>
        [JsonProperty("projectId")]
        public virtual Guid ProjectId { get; set; }


        /// <summary>
        /// list of layers the role is assigned to
        /// </summary>
        [JsonProperty("layers", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Guid> Layers { get; set; }
    }
}
