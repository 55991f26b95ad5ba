/*
 * Lock records: DtoLock pairs a user id with an optional client id, which the parameterless
 * constructor sets to Guid.Empty and null, and DtoObjectLock adds the locked object's id.
 * DtoUserLocks is the JSON view of one user's locked object ids, omitting LockedByObject and
 * ClientId when null.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoLock
    {
        public Guid UserId { get; set; }
        public Guid? ClientId { get; set; } // app id

        public DtoLock()
        {
            UserId = Guid.Empty;
            ClientId = null;
        }

        public DtoLock(Guid userId, Guid? appId = null)
        {
            UserId = userId;
            ClientId = appId;
        }
    }

    public class DtoObjectLock : DtoLock
    {
        public Guid ObjectId { get; set; }
    }

    public class DtoUserLocks
    {
        [JsonProperty("user")]
        public DtoShortUser User { get; set; }

        [JsonProperty("lockedByObject", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DtoObjectInfo LockedByObject { get; set; }

        [JsonProperty("clientid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ClientId { get; set; }

        [JsonProperty("objects")]
        public List<Guid> Objects { get; set; }
    }
}
