/*
 * An administration log entry: which object, by ObjectId and ObjectType, got which Action, by
 * which Author, with what Reason and when, on top of the BaseDto members. The three strings stay
 * null until assigned.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

public class DtoAdministrationLog : TenantDto.BaseDto
{
    public virtual Guid ObjectId { get; set; }

    [Server.Data.Attributes.BimConverterNoNulls]
    public virtual string Action { get; set; } = null!;

    public virtual AdministrationObjectType ObjectType { get; set; }

    [Server.Data.Attributes.BimConverterNoNulls]
    public virtual string Author { get; set; } = null!;

    [Server.Data.Attributes.BimConverterNoNulls]
    public virtual string Reason { get; set; } = null!;

    public virtual DateTime Timestamp { get; set; }
}
