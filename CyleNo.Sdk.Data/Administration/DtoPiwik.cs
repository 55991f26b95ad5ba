/*
 * Flat set of request fields. The JSON keys keep the snake-case and short names from the
 * attributes, such as token_auth, idsite and gt_ms, while the C# properties use Pascal case. There
 * is no logic. Each field is written as it stands, nulls included, because no NullValueHandling is
 * set.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoPiwik
    {
        /// <summary>
        /// Serialized as plain text with the other fields, so an instance carries this token
        /// wherever its JSON goes.
        /// </summary>
        [JsonProperty("token_auth")]
        public string Token_auth { get; set; }
        [JsonProperty("idsite")]
        public int Idsite { get; set; }
        [JsonProperty("rec")]
        public int Rec { get; set; }
        [JsonProperty("apiv")]
        public int Apiv { get; set; }
        [JsonProperty("cip")]
        public string Cip { get; set; }
        [JsonProperty("url")]
        public string Url { get; set; }
        [JsonProperty("action_name")]
        public string Action_name { get; set; }
        [JsonProperty("new_visit")]
        public int New_visit { get; set; }
        [JsonProperty("uid")]
        public string Uid { get; set; }
        [JsonProperty("rand")]
        public int Rand { get; set; }
        [JsonProperty("ua")]
        public string Ua { get; set; }
        [JsonProperty("lang")]
        public string Lang { get; set; }
        /// <summary>
        /// Start is a non-nullable DateTime, so an instance that never sets it serializes
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("start")]
        public DateTime Start { get; set; }
        [JsonProperty("gt_ms")]
        public int Gt_ms { get; set; }
        /// <summary>
        /// RequestId is nullable, and since nulls are not ignored here it is written as null when
        /// unset.
        /// </summary>
        [JsonProperty("requestid")]
        public Guid? RequestId { get; set; }
        /// <summary>
        /// The eleven numbered strings map one to one to the keys dimension1 through dimension11.
        /// </summary>
        [JsonProperty("dimension1")]
        public string Dimension1 { get; set; }
        [JsonProperty("dimension2")]
        public string Dimension2 { get; set; }
        [JsonProperty("dimension3")]
        public string Dimension3 { get; set; }
        [JsonProperty("dimension4")]
        public string Dimension4 { get; set; }
        [JsonProperty("dimension5")]
        public string Dimension5 { get; set; }
        [JsonProperty("dimension6")]
        public string Dimension6 { get; set; }
        [JsonProperty("dimension7")]
        public string Dimension7 { get; set; }
        [JsonProperty("dimension8")]
        public string Dimension8 { get; set; }
        [JsonProperty("dimension9")]
        public string Dimension9 { get; set; }
        [JsonProperty("dimension10")]
        public string Dimension10 { get; set; }
        [JsonProperty("dimension11")]
        public string Dimension11 { get; set; }
    }
}
