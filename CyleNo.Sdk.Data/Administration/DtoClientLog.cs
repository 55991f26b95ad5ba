/*
 * A log entry from a client application, naming the team, project, application and release it came
 * from, plus a message. The nullable ids, the date and the string fields marked Ignore are dropped
 * from JSON when unset. teamSlug and message are always written.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoClientLog
    {
        [JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// The JSON key is "userId" while the property is ClientId, so payloads must use userId.
        /// </summary>
        [JsonProperty("userId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ClientId { get; set; }

        [JsonProperty("teamSlug")]
        public string TeamSlug { get; set; }

        [JsonProperty("projectId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ProjectId { get; set; }

        [JsonProperty("applicationId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ApplicationId { get; set; }

        [JsonProperty("releaseVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string ReleaseVersion { get; set; }

        [JsonProperty("applicationClass", NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicationClass { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
