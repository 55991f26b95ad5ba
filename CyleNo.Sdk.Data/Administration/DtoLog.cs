/*
 * A server-side log entry: id, server, date, request id, thread, level, logger, message and
 * exception text. It also has an optional user, application and execution time. DtoApp adds a name
 * on top of BaseDto for the application reference. The three optional fields are omitted from JSON
 * when null, while the rest are written even when null.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Data.Administration
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class DtoLog
    {
        [JsonProperty("id")]
        public virtual int Id { get; set; }

        [JsonProperty("server")]
        public virtual string Server { get; set; }

        [JsonProperty("date")]
        public virtual DateTime Date { get; set; }

        [JsonProperty("requestId")]
        public virtual string RequestId { get; set; }

        [JsonProperty("thread")]
        public virtual string Thread { get; set; }

        [JsonProperty("level")]
        public virtual string Level { get; set; }

        [JsonProperty("logger")]
        public virtual string Logger { get; set; }

        [JsonProperty("message")]
        public virtual string Message { get; set; }

        [JsonProperty("exception")]
        public virtual string Exception { get; set; }


        [JsonProperty("user", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser User { get; set; }

        [JsonProperty("application", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoApp Application { get; set; }

        /// <summary>
        /// For this nullable int the default is null, not zero. A zero execution time is therefore
        /// still written, and only a missing value drops the key.
        /// </summary>
        [JsonProperty("executionTime", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? ExecutionTime { get; set; }
    }

    // ReSharper disable once ClassNeverInstantiated.Global
    public class DtoApp : BaseDto
    {
        [JsonProperty("name")]
        public virtual string Name { get; set; }
    }
}
