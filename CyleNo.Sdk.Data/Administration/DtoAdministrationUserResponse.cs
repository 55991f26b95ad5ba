/*
 * Carries a user's id, email, account status and admin log for administration responses.
 * DefaultValueHandling.Ignore on AdminLog leaves the key out of JSON when the list is null. Email
 * and status carry the BimConverterNoNulls attribute.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using CyleNo.Server.Data.Attributes;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoAdministrationUserResponse
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("email")]
        [BimConverterNoNulls]
        public virtual string Email { get; set; }

        [JsonProperty("accountStatus")]
        [BimConverterNoNulls]
        public virtual string AccountStatus { get; set; }

        [JsonProperty("adminLog", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual IList<DtoAdministrationLog> AdminLog { get; set; }
    }
}
