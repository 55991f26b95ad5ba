/*
 * Carries a request to share one resource with a list of email addresses, naming the resource by
 * id, relation id and type string; validation attributes check the emails, the type and the id.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoShareInfo 
    {
        [JsonProperty]
        [CheckEmail]
        public List<string> Emails { get; set; }

        [JsonProperty("type")]
        [CheckIsEnum(typeof(SharedResourceType))]
        public string ResourceType { get; set; }

        [JsonProperty]
        [CheckIsNotNullOrEmpty]
        public Guid Id { get; set; }

        [JsonProperty]
        public Guid RelationId { get; set; }

        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }
    }
}
