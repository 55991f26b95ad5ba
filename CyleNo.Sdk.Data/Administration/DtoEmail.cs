/*
 * Describes an email to send: sender, receivers, copies, reply address, subject and body. It also
 * has a culture and template, which the constructor presets. Sender and receivers are left out of
 * JSON when null, while the other fields are written even when null.
 */
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoEmail 
    {
        public DtoEmail()
        {
            // If a deserialized payload lacks culture or template, these preset values remain.
            this.Culture = "en";
            this.Template = "cyleno";
        }

        [JsonProperty("sender", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser Sender { get; set; }

        [JsonProperty("receivers",  DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public virtual IEnumerable<DtoShortUser> Receivers { get; set; }

        [JsonProperty("ccs")]
        public virtual IEnumerable<DtoShortUser> CCs { get; set; }

        [JsonProperty("reply")]
        public virtual DtoShortUser Reply { get; set; }

        [JsonProperty("subject")]
        public virtual string Subject { get; set; }

        /// <summary>
        /// Body is read and written through DefaultJsonStringConverter instead of the default
        /// string handling.
        /// </summary>
        [JsonProperty("body")]
        [JsonConverter(typeof(DefaultJsonStringConverter))]
        public virtual string Body { get; set; }

        [JsonProperty("culture")]
        public virtual string Culture { get; set; }

        [JsonProperty("template")]
        public virtual string Template { get; set; }
    }
}
