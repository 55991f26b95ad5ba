/*
 * Wraps the free-attribute REST endpoints under the host's /v2 routes. Reads can target either the
 * shared content scope or the current team's scope, while writes target only the team scope. Each
 * method builds a URI from the owning Core's Connection.Host and, for team routes,
 * TeamSession.TeamSlug, then calls the client connection. On an HttpRestException the error goes
 * to Core.AddExceptionMessage, which either rethrows it or records it before a fallback value is
 * returned. Team-scoped routes read TeamSession directly, so a team must be set on the Core before
 * they are used.
 */
using System;
using System.Collections.Generic;
using System.Net;
using CyleNo.LightCaseClient;
using CyleNo.Sdk.Data.Content;

namespace CyleNo.Sdk.Api
{
    public class Attributes
    {
        /// <summary>
        /// Owning core; supplies the host, team slug, logger and the error sink shared by every
        /// call here.
        /// </summary>
        internal Core ApiCore;

        public Attributes(Core apiCore)
        {
            ApiCore = apiCore;
        }

        /// <summary>
        /// Looks in the content scope first and retries under the team slug only when that answers
        /// 404 and a team is set. For example, a team-only attribute fails at
        /// /v2/content/freeattributes/{id} and is then read from /v2/{slug}/freeattributes/{id}.
        /// </summary>
        public DtoFreeAttribute Get(Guid attributeId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/content/freeattributes/{attributeId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<DtoFreeAttribute>(uri);
            }
            catch (HttpRestException tre)
            {
                if (tre.GetStatusCode() == HttpStatusCode.NotFound && ApiCore.TeamSession != null)
                {
                    // Any failure of the team-scoped retry is dropped, so the content-scope
                    // exception is the one logged and recorded below.
                    try
                    {
                        uri = $"{ApiCore.Connection.Host}/v2/{ApiCore.TeamSession.TeamSlug}/freeattributes/{attributeId}";
                        return ApiCore.Connection.ClientConnection.RestGet<DtoFreeAttribute>(uri);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                // Reached for any non-404 error, for a 404 with no team, and for a failed retry;
                // the caller gets null unless AddExceptionMessage rethrows.
                ApiCore.Logger?.WriteLine(tre.Message);
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// When content is true the shared content scope is listed; when false, the current team's
        /// scope. A filter without the "filter=" prefix gets it added (case-insensitive check), so
        /// "name eq x" becomes "?filter=name eq x"; the text is appended as given.
        /// </summary>
        public List<DtoFreeAttribute> GetAll(bool content = true, string filter = null)
        {
            var context = content ? "content" : ApiCore.TeamSession.TeamSlug;
            var uri = ApiCore.Connection.Host + "/v2/" + context + "/freeattributes";

            if (!string.IsNullOrEmpty(filter))
            {
                if (!filter.StartsWith("filter=", StringComparison.InvariantCultureIgnoreCase))
                    filter = "filter=" + filter;

                uri += "?" + filter;
            }

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<List<DtoFreeAttribute>>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.Logger?.WriteLine(tre.Message);
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Creates the attribute in the team scope and returns the server's copy, or null on an
        /// HTTP error.
        /// </summary>
        public DtoFreeAttribute Post(DtoFreeAttribute attribute)
        {
            var uri = ApiCore.Connection.Host + "/v2/" + ApiCore.TeamSession.TeamSlug + "/freeattributes";

            try
            {
                return ApiCore.Connection.ClientConnection.RestPost<DtoFreeAttribute, DtoFreeAttribute>(uri, attribute);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Addresses the existing attribute through attribute.Id; on error returns the exception's
        /// status, or BadRequest when it carries none.
        /// </summary>
        public HttpStatusCode Put(DtoFreeAttribute attribute)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/{ApiCore.TeamSession.TeamSlug}/freeattributes/{attribute.Id}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestPut(uri, attribute);
            }
            catch (HttpRestException hre)
            {
                ApiCore.AddExceptionMessage(hre);
                return hre.GetStatusCode() ?? HttpStatusCode.BadRequest;
            }
        }

        /// <summary>
        /// On error returns the exception's status, or Forbidden when it carries none; on success
        /// returns whatever status the client reports.
        /// </summary>
        public HttpStatusCode Delete(Guid attributeId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/{ApiCore.TeamSession.TeamSlug}/freeattributes/{attributeId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestDelete(uri);
            }
            catch (HttpRestException hre)
            {
                ApiCore.AddExceptionMessage(hre);
                return hre.GetStatusCode() ?? HttpStatusCode.Forbidden;
            }
        }
    }
}
