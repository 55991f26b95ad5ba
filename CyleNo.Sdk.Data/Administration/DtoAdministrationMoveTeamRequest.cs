/*
 * Request body with a TargetServerId and an AdminId string, serialized under camel-case keys.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

public class DtoAdministrationMoveTeamRequest
{
    [JsonProperty("targetServerId")] public virtual Guid TargetServerId { get; set; }

    [JsonProperty("adminId")] public virtual string AdminId { get; set; } = null!;
}
