/*
 * Declares one call that sends and returns a DtoServices with request context.
 */
using CyleNo.Sdk.Data.TenantDto;
using System;

namespace CyleNo.Sdk.Data.Interfaces
{
    public interface IService
    {
        DtoServices Execute(string token, Guid applicationId, string host, string teamSlug, DtoServices resource);
    }
}
