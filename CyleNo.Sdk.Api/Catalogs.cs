/*
 * Wraps the catalog-related REST endpoints: simple base content lists (norms, countries, catalog
 * types) chosen by enum, catalogs themselves, and catalog items. Every method builds a URI on the
 * owning Core's Connection.Host under /v2 and calls the client connection. Any HttpRestException
 * goes to Core.AddExceptionMessage, which either rethrows or records it; after that, reads and
 * creates return null and deletes return false. No route here reads TeamSession or the team slug.
 * Deletes report true only for 200 OK, so any other success status counts as false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using CyleNo.LightCaseClient;
using CyleNo.Sdk.Data.Content;

namespace CyleNo.Sdk.Api
{
    public class Catalogs
    {
        /// <summary>
        /// Owning core; source of the host, the client connection and the error sink.
        /// </summary>
        internal Core ApiCore;

        /// <summary>
        /// Turns an enum value into its route segment by reading, via reflection, the
        /// DescriptionAttribute on the matching member; for example, BaseContentType.Type yields
        /// "catalogs/types". A value with no named member, such as a cast integer, or a member
        /// without a Description yields an empty string, which leaves the segment empty in the URI.
        /// </summary>
        internal string Controller(Enum e)
        {
            var memInfo = e.GetType().GetMember(e.ToString());

            if (memInfo.Length == 0)
                return string.Empty;

            var attributes = (DescriptionAttribute[])memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }

        /// <summary>
        /// Each Description is the route segment under /v2 that the base content methods use, so
        /// changing one changes the endpoint called.
        /// </summary>
        public enum BaseContentType
        {
            [Description("norms")]
            Norm,
            [Description("countries")]
            Country,
            [Description("catalogs/types")]
            Type
        }

        public Catalogs(Core apiCore)
        {
            ApiCore = apiCore;
        }

        #region base catalog
        /// <summary>
        /// Lists every entry of the chosen base content kind; for example, Country requests
        /// {host}/v2/countries.
        /// </summary>
        public List<BaseContentDto> GetContent(BaseContentType type)
        {
            var uri = ApiCore.Connection.Host + "/v2/" + Controller(type);

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<List<BaseContentDto>>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Creates an entry of the chosen kind at the same route as the list and returns the
        /// server's copy.
        /// </summary>
        public BaseContentDto PostContent(BaseContentType type, BaseContentDto resource)
        {
            var uri = ApiCore.Connection.Host + "/v2/" + Controller(type);

            try
            {
                return ApiCore.Connection.ClientConnection.RestPost<BaseContentDto, BaseContentDto>(uri, resource);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// For example, Norm with id g deletes {host}/v2/norms/{g}; the result is true only on 200
        /// OK.
        /// </summary>
        public bool DeleteContent(BaseContentType type, Guid resourceId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/{Controller(type)}/{resourceId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestDelete(uri) == HttpStatusCode.OK;
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return false;
            }
        }
        #endregion

        #region catalog
        /// <summary>
        /// The filter is appended after "?" exactly as given, so callers pass a full query string;
        /// unlike the item and attribute lists, no "filter=" prefix is added here.
        /// </summary>
        public List<DtoCatalog> GetAll(string filter = null)
        {
            var uri = string.IsNullOrEmpty(filter) ? ApiCore.Connection.Host + "/v2/catalogs" : ApiCore.Connection.Host + "/v2/catalogs?" + filter;

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<List<DtoCatalog>>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Reads one catalog by id; returns null on an HTTP error.
        /// </summary>
        public DtoCatalog Get(Guid catalogId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/catalogs/{catalogId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<DtoCatalog>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        public DtoCatalog Post(DtoCatalog catalog)
        {
            var uri = ApiCore.Connection.Host + "/v2/catalogs";

            try
            {
                return ApiCore.Connection.ClientConnection.RestPost<DtoCatalog, DtoCatalog>(uri, catalog);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the delete answers 200 OK.
        /// </summary>
        public bool Delete(Guid catalogId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/catalogs/{catalogId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestDelete(uri) == HttpStatusCode.OK;
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return false;
            }
        }
        #endregion

        #region catalog item
        /// <summary>
        /// Guid.Empty selects the flat list of all catalog items; any other id selects that
        /// catalog's items. A filter starting with "name=" is wrapped as "filter=name=...". A
        /// leading '?' is trimmed, so "?x=1" and "x=1" give the same URI; other filters are
        /// appended unchanged.
        /// </summary>
        public List<DtoCatalogItem> GetAllCatalogItems(Guid catalogId, string filter = null)
        {
            var uri = catalogId == Guid.Empty ? ApiCore.Connection.Host + "/v2/catalogitems" : $"{ApiCore.Connection.Host}/v2/catalogs/{catalogId}/items";

            if (!string.IsNullOrEmpty(filter))
            {
                if (filter.StartsWith("name=", StringComparison.InvariantCultureIgnoreCase))
                    filter = "filter=" + filter;

                uri += "?" + filter.TrimStart('?');
            }

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<List<DtoCatalogItem>>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Reads one catalog item by id through the flat item route, so no catalog id is needed.
        /// </summary>
        public DtoCatalogItem GetCatalogItem(Guid catalogItemId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/catalogitems/{catalogItemId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestGet<DtoCatalogItem>(uri);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Posts to the flat item route; the URI names no catalog.
        /// </summary>
        public DtoCatalogItem PostItem(DtoCatalogItem catalogItem)
        {
            var uri = ApiCore.Connection.Host + "/v2/catalogitems";

            try
            {
                return ApiCore.Connection.ClientConnection.RestPost<DtoCatalogItem, DtoCatalogItem>(uri, catalogItem);
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the delete answers 200 OK.
        /// </summary>
        public bool DeleteItem(Guid catalogItemId)
        {
            var uri = $"{ApiCore.Connection.Host}/v2/catalogitems/{catalogItemId}";

            try
            {
                return ApiCore.Connection.ClientConnection.RestDelete(uri) == HttpStatusCode.OK;
            }
            catch (HttpRestException tre)
            {
                ApiCore.AddExceptionMessage(tre);
                return false;
            }
        }
        #endregion
    }
}
