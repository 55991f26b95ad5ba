using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Utilities;
using System;
using System.Net;

namespace CyleNo.Sdk.Api.Wrapper
{
    /// <summary>
    /// This class has the same calls as the obsolete connection methods on DtObjects, plus
    /// PutConnections.
    /// </summary>
    public class DtoConnection : BaseWrapper
    {
        public DtoConnection(Core apiCore) : base(apiCore)
        {
        }

        /// <summary>
        /// Create a new connection between two BimObjects
        /// </summary>
        /// <param name="projectGuid">Project Id</param>
        /// <param name="connection">Connection</param>
        /// <returns>Created connection</returns>
        public DtoConnections CreateConnection(Guid projectGuid, DtoConnections connection)
        {
            try
            {
                return TeamSession.CreateConnection(projectGuid, connection);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "CreateConnection");
                return null;
            }
        }

        /// <summary>
        /// Delete the connection with the given object id
        /// </summary>
        /// <param name="objectId">The Id of the BimObject</param>
        /// <returns>True if successfull</returns>
        public bool DeleteConnections(Guid objectId)
        {
            try
            {
                return TeamSession.DeleteConnections(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "DeleteConnections");
                return false;
            }
        }

        /// <summary>
        /// Returns the connections for a given BimObjects Id
        /// </summary>
        /// <param name="objectId">The Id of a BimObject</param>
        /// <returns><see cref="DtoConnections"/></returns>
        public DtoConnections GetConnections(Guid objectId)
        {
            try
            {
                return TeamSession.GetConnections(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetConnections");
                return null;
            }
        }

        /// <summary> Updates a <see cref="DtoConnections"/> </summary>
        /// <param name="dtoConnections">Dto connections</param>
        public HttpStatusCode PutConnections(DtoConnections dtoConnections)
        {
            try
            {
                // Every exception is caught here, unlike the update methods in DtObjects, which
                // catch only ConnectionException.
                return TeamSession.PutConnections(dtoConnections);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "PutConnections");
                // Every failure is reported as BadRequest, whatever status the server returned.
                return HttpStatusCode.BadRequest;
            }
        }
    }
}
