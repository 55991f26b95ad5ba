/*
 * Holds shared server fields: status, a closed flag, a load preference and a popularity figure. A
 * file storage server record extends them with id, host name, user name, password, folder and file
 * count.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Server.Data.Attributes;

namespace CyleNo.Sdk.Data.Administration
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class DtoServer
    {
        [JsonProperty("status")]
        [BimConverterNoNulls]
        public virtual string Status { get; set; }

        [JsonProperty("isClosed")]
        public virtual bool IsClosed { get; set; }

        [JsonProperty("loadPreference")]
        public virtual int LoadPreference { get; set; }

        [JsonProperty("statPopularity")]
        public virtual double StatPopularity { get; set; }
    }

    public class DtoFileStorageServer : DtoServer
    {
        /// <summary>
        /// Id is the one property here not marked virtual, so a subclass cannot override it.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("hostName")]
        public virtual string HostName { get; set; }

        [JsonProperty("userName")]
        public virtual string UserName { get; set; }

        [JsonProperty("password")]
        public virtual string Password { get; set; }

        [JsonProperty("folder")]
        public virtual string Folder { get; set; }

        [JsonProperty("filesCount")]
        public virtual int FilesCount { get; set; }
    }
}
