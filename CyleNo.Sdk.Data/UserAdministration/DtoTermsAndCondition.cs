/*
 * Describes versioned legal texts through a shared base. Terms and conditions and the data
 * protection declaration add nothing to it, while the imprint adds a name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoLegalText
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        [JsonProperty("version")]
        public virtual short Version { get; set; }

        /// <summary>
        /// Null descriptions, language lists and creation dates are left out of the JSON written
        /// and skipped when read.
        /// </summary>
        [JsonProperty("languages", NullValueHandling = NullValueHandling.Ignore)]
        public virtual List<string> Languages { get; set; }

        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Created { get; set; }
    }

    public class DtoTermsAndCondition : DtoLegalText
    {
        
    }

    public class DtoDataProtectionDeclaration : DtoLegalText
    {
       
    }

    public class DtoImprint : DtoLegalText
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Name { get; set; }        
    }
}
