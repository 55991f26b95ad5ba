/*
 * Base response with used and origin sizes for totals, attachments and caches, all ints, plus a
 * fixed unit string.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

public class DtoBasicAdministrationDatabaseServerResponse
{
    /// <summary>
    /// Always "MB" and read-only, so a unit in incoming JSON is not stored; no size value is
    /// converted here.
    /// </summary>
    [JsonProperty("unitSpace")] public virtual string UnitSpace => "MB";

    [JsonProperty("totalUsed")] public virtual int TotalUsed { get; set; }

    [JsonProperty("totalOrigin")] public virtual int TotalOrigin { get; set; }

    [JsonProperty("attachmentsUsed")] public virtual int AttachmentsUsed { get; set; }

    [JsonProperty("attachmentsOrigin")] public virtual int AttachmentsOrigin { get; set; }

    [JsonProperty("cachesUsed")] public virtual int CachesUsed { get; set; }

    [JsonProperty("cachesOrigin")] public virtual int CachesOrigin { get; set; }
}
