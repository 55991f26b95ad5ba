using System.ComponentModel;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

/// <summary>
/// The request always sends a status, an admin and a reason.
/// </summary>
public class DtoAdministrationRequest
{
    [JsonProperty("activeStatus")] public virtual string ActiveStatus { get; set; } = null!;

    [JsonProperty("adminId")] public virtual string AdminId { get; set; } = null!;

    [JsonProperty("reason")] public virtual string Reason { get; set; } = null!;

    /// <summary>
    /// Closed status, if configured this value will overwrite the closed column, not changed if null. 
    /// </summary>
    [JsonProperty("closed", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual bool? IsClosed { get; set; }
}
