/*
 * Request body with two source and target server id pairs plus an AdminId. Unset Guid members
 * serialize as Guid.Empty, since Guid is a value type and cannot be null.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

public class DtoAdministrationMoveTeamsRequest
{
    [JsonProperty("sourceServerId1")] public virtual Guid SourceServerId1 { get; set; }

    [JsonProperty("targetServerId1")] public virtual Guid TargetServerId1 { get; set; }

    [JsonProperty("sourceServerId2")] public virtual Guid SourceServerId2 { get; set; }

    [JsonProperty("targetServerId2")] public virtual Guid TargetServerId2 { get; set; }

    [JsonProperty("adminId")] public virtual string AdminId { get; set; } = null!;
}
