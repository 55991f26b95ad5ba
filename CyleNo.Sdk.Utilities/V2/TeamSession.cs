using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using CyleNo.LightCaseClient;
using CyleNo.LightCaseClient.Support;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.DormerioShop;
using CyleNo.Sdk.Data.GeometryTemplates;
using CyleNo.Sdk.Data.Paging;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Utilities.V2
{
    /// <summary>
    /// The team-scoped calls. Every URL lies under {host}/v2/{teamSlug}/ and follows one scheme:
    /// {resource}/{id} to get, put and delete an item, {parent}/{parentId}/{resource} to list and
    /// create items below a parent, {resource}/{id}/{sub} for what belongs to an item. An HTTP
    /// failure is thrown as ConnectionException carrying the status.
    /// </summary>
    public class TeamSession : ITeamSession
    {
        private readonly string _host;
        private readonly ClientConnection _connection;
        private readonly TextWriter _log;

        /// <summary>
        /// The log may be null, since every write is null-conditional.
        /// </summary>
        public TeamSession(string host, string teamSlug, ClientConnection connection, TextWriter log)
        {
            _host = host;
            TeamSlug = teamSlug;
            _connection = connection;
            _log = log;
        }

        public string TeamSlug { get; private set; }

        #region team

        /// <summary>
        /// Switches to the team with this slug or id; false when there is no such team.
        /// </summary>
        public bool SetCurrentTeam(string slugOrId)
        {
            try
            {
                // This URL sits outside the team scope, so it works whatever team is current.
                var team = _connection.RestGet<DtoClientTeam>($"{_host}/v2/teams/{slugOrId}");
                if (team == null) return false;
                // The slug is stored even when an id was passed, so later URLs use the slug.
                TeamSlug = team.Slug;
                return true;
            }
            catch (HttpRestException e)
            {
                _log?.WriteLine($"Set team {slugOrId} failed: {e.Message}");
                return false;
            }
        }

        public List<DtoClientTeam> GetTeams() => Call(() => _connection.RestGet<List<DtoClientTeam>>($"{_host}/v2/teams"));

        public DtoShopSubscriptionResponse GetSubscriptions() => Get<DtoShopSubscriptionResponse>("subscriptions");

        public List<DtoAccountSetting> GetSubscriptions(Guid teamId, string subscription) => Get<List<DtoAccountSetting>>($"subscriptions/{subscription}?teamId={teamId}");

        public HttpStatusCode ValidateSubscription(string subscription) => Status(HttpMethod.Get, $"subscriptions/{subscription}/validate", null);

        public JArray GetAccountSettings() => Get<JArray>("accountsettings");

        public List<DtoShortProject> GetProjects() => Get<List<DtoShortProject>>("projects");

        public DtoProject GetProject(Guid projectId) => Get<DtoProject>($"projects/{projectId}");

        #endregion

        #region attachments

        public List<DtoAttachment> GetObjectAttachments(Guid objectId, string args = null) => Get<List<DtoAttachment>>(Query($"objects/{objectId}/attachments", args));

        public byte[] GetAttachmentData(Guid attachmentId) => DownloadData("attachments", attachmentId);

        public DtoAttachment PostObjectAttachment(Guid relatedId, string fileName, string name, byte[] data, Guid folderId)
        {
            return Upload<DtoAttachment>(HttpMethod.Post, $"objects/{relatedId}/attachments", fileName, data, new Dictionary<string, string> { ["name"] = name, ["folderId"] = folderId.ToString() });
        }

        public DtoAttachment PostAttachment(Guid relatedId, string fileName, byte[] data, AttachmentType type, Guid folderId)
        {
            return Upload<DtoAttachment>(HttpMethod.Post, $"objects/{relatedId}/attachments", fileName, data, new Dictionary<string, string> { ["type"] = type.ToString(), ["folderId"] = folderId.ToString() });
        }

        public DtoAttachment UpdateAttachment(Guid attachmentId, byte[] data) => Upload<DtoAttachment>(HttpMethod.Put, $"attachments/{attachmentId}", null, data, null);

        /// <summary>
        /// True only for 200. A 204 No Content also gives false.
        /// </summary>
        public bool DeleteAttachment(Guid attachmentId) => Delete($"attachments/{attachmentId}") == HttpStatusCode.OK;

        public List<DtoStructure> GetProjectStructures(Guid projectId, string type) => Get<List<DtoStructure>>($"projects/{projectId}/structures?type={type}");

        public DtoTopologyStructure GetStructureTopology(Guid structureId) => Get<DtoTopologyStructure>($"structures/{structureId}/topology");

        #endregion

        #region divisions

        public DtoDivision PostProjectDivision(Guid projectId, DtoDivision division) => Post<DtoDivision, DtoDivision>($"projects/{projectId}/divisions", division);

        public DtoDivision GetDivision(Guid divisionId) => Get<DtoDivision>($"divisions/{divisionId}");

        /// <summary>
        /// Extra args are appended to the division URL. The response body is read back as the
        /// stored division.
        /// </summary>
        public DtoDivision PutDivision(DtoDivision division, string args) => Read<DtoDivision>(HttpMethod.Put, Query($"divisions/{division.Id}", args), Json(division));

        public List<DtoDivision> GetProjectDivisions(Guid projectId) => Get<List<DtoDivision>>($"projects/{projectId}/divisions");

        public void UploadIfcFile(Guid projectId, Guid divisionId, string fileName, string filePath) => UploadModelResource(projectId, divisionId, ImportType.IFC_IMPORT.ToString(), fileName, filePath);

        /// <summary>
        /// Sends the model file for import into the division.
        /// </summary>
        public void UploadModelResource(Guid projectId, Guid divisionId, string importType, string fileName, string filePath)
        {
            // The whole file is read into memory. A missing file throws before any request is
            // sent.
            Upload<JToken>(HttpMethod.Post, $"divisions/{divisionId}/model", fileName, File.ReadAllBytes(filePath), new Dictionary<string, string> { ["projectId"] = projectId.ToString(), ["importType"] = importType });
        }

        public byte[] DownloadData(string resource, Guid id, string args = null)
        {
            // The bytes are read before the response is disposed.
            using (var response = Send(HttpMethod.Get, Query($"{resource}/{id}/download", args), null))
                return TaskHelpers.RunSync(() => response.Content.ReadAsByteArrayAsync());
        }

        public List<DtoRevision> GetRevisions(Guid divisionId) => Get<List<DtoRevision>>($"divisions/{divisionId}/revisions");

        public DtoRevision PostRevision(Guid divisionId, DtoRevision revision) => Post<DtoRevision, DtoRevision>($"divisions/{divisionId}/revisions", revision);

        public bool DeleteDtoDivision(Guid divisionId) => Delete($"divisions/{divisionId}") == HttpStatusCode.OK;

        #endregion

        #region objects

        public DtObject GetObject(Guid objectId, ObjectRequestProperties flags) => Get<DtObject>(Query($"objects/{objectId}", Flags(flags)));

        public DtObject GetObjectInternal(Guid objectId) => GetObject(objectId, ObjectRequestProperties.WithInternalValues);

        public DtObject GetObjectTree(Guid objectId) => Get<DtObject>($"objects/{objectId}/tree");

        /// <summary>
        /// Null when the geometry still has the given ETag.
        /// </summary>
        public byte[] GetGlbGeometry(Guid objectId, Guid? layerId, bool vertexNormals, string etag)
        {
            try
            {
                // The response is read inside the using, before it is disposed. A 304 arrives as
                // ConnectionException and yields null. Other failures still throw.
                using (var response = Send(HttpMethod.Get, Geometry(objectId, "glb", layerId, $"vertexnormals={vertexNormals}"), null, etag))
                    return TaskHelpers.RunSync(() => response.Content.ReadAsByteArrayAsync());
            }
            catch (ConnectionException e) when (e.StatusCode == HttpStatusCode.NotModified)
            {
                return null;
            }
        }

        public byte[] GetChunkGlbGeometry(Guid objectId, Guid? layerId, bool vertexNormals, int chunk, out int totalCount)
        {
            using (var response = Send(HttpMethod.Get, Geometry(objectId, "glb", layerId, $"vertexnormals={vertexNormals}&chunk={chunk}"), null))
            {
                // The chunk count is taken from the response header before the body is read. If
                // the header is missing, GetValues throws; if its value is not an integer,
                // int.Parse throws.
                totalCount = int.Parse(response.Headers.GetValues("X-Total-Chunks").First());
                return TaskHelpers.RunSync(() => response.Content.ReadAsByteArrayAsync());
            }
        }

        public DtoModel GetObjectGeometry(Guid objectId) => Get<DtoModel>(Geometry(objectId, null, null));

        public DtoModel GetObjectGeometry(Guid objectId, Guid layerId) => Get<DtoModel>(Geometry(objectId, null, layerId));

        public DtoModel GetObjectGeometryAsThreeJs(Guid objectId) => Get<DtoModel>(Geometry(objectId, "threejs", null));

        public DtoModel GetObjectGeometryAsThreeJs(Guid objectId, Guid layerId) => Get<DtoModel>(Geometry(objectId, "threejs", layerId));

        public DtoModel GetObjectGeometryAsThreeJsMesh(Guid objectId) => Get<DtoModel>(Geometry(objectId, "threejsmesh", null));

        public DtoModel GetObjectGeometryAsThreeJsMesh(Guid objectId, Guid layerId) => Get<DtoModel>(Geometry(objectId, "threejsmesh", layerId));

        public DtoModelPagingResult<DtObject> GetPagedMeshblob(Guid objectId, Guid? layerId, int page, int pageSize)
        {
            return Get<DtoModelPagingResult<DtObject>>(Geometry(objectId, "meshblob", layerId, $"page={page}&pageSize={pageSize}"));
        }

        public void GetObjectAsync(Guid objectId, RestCallBack<DtObject> callBack) => Later(() => GetObject(objectId, ObjectRequestProperties.None), callBack);

        public void GetObjectGeometryAsync(Guid objectId, RestCallBack<DtoModel> callBack) => Later(() => GetObjectGeometry(objectId), callBack);

        public void GetObjectGeometryAsync(Guid objectId, Guid layerId, RestCallBack<DtoModel> callBack) => Later(() => GetObjectGeometry(objectId, layerId), callBack);

        public void GetPagedMeshblobAsync(Guid objectId, Guid? layerId, int page, int pageSize, RestCallBack<DtoModelPagingResult<DtObject>> callBack)
        {
            Later(() => GetPagedMeshblob(objectId, layerId, page, pageSize), callBack);
        }

        public List<DtoElementType> GetElementTypes() => Get<List<DtoElementType>>("elementtypes");

        public List<DtoOneElement> GetElementsByTypeId(Guid projectId, Guid typeId) => Get<List<DtoOneElement>>($"projects/{projectId}/elementtypes/{typeId}/elements");

        public List<DtObject> GetDtObjectsById(List<Guid> objectIds) => Post<List<DtObject>, List<Guid>>("objects/byids", objectIds);

        public List<DtObject> GetDtObjectsWithPropertiesById(List<Guid> objectIds) => Post<List<DtObject>, List<Guid>>("objects/byids?properties=true", objectIds);

        public bool ObjectExists(Guid objectId)
        {
            try
            {
                // 404 gives false. Other failure statuses throw, and a success other than 200 also
                // gives false.
                return Status(HttpMethod.Head, $"objects/{objectId}", null) == HttpStatusCode.OK;
            }
            catch (ConnectionException e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                return false;
            }
        }

        public DtObject PostObject(DtObject dtObject) => Post<DtObject, DtObject>("objects", dtObject);

        public void PostObjectAsync(DtObject dtObject, RestCallBack<DtObject> callBack) => Later(() => PostObject(dtObject), callBack);

        /// <summary>
        /// Changes only the attributes the object carries; the others stay as stored.
        /// </summary>
        public HttpStatusCode PutAlterObject(DtObject dtObject, bool convertGeometry = false) => Status(new HttpMethod("PATCH"), $"objects/{dtObject.Id}?convertGeometry={convertGeometry}", Json(dtObject));

        public HttpStatusCode PutObject(DtObject dtObject) => Status(HttpMethod.Put, $"objects/{dtObject.Id}", Json(dtObject));

        public void PutObjectAsync(DtObject dtObject, RestCallBackStatusCode callBack) => Later(() => PutObject(dtObject), callBack);

        public void AlterObjectAsync(DtObject dtObject, bool convertGeometry, RestCallBackStatusCode callBack)
        {
            Later(() => PutAlterObject(dtObject, convertGeometry), callBack);
        }

        public bool Validate(DtObject dtObject)
        {
            try
            {
                // Only 400 counts as invalid. Any other failure throws.
                return Status(HttpMethod.Post, "objects/validate", Json(dtObject)) == HttpStatusCode.OK;
            }
            catch (ConnectionException e) when (e.StatusCode == HttpStatusCode.BadRequest)
            {
                return false;
            }
        }

        public bool DeleteObject(Guid objectId) => Delete($"objects/{objectId}") == HttpStatusCode.OK;

        public HttpStatusCode DeleteChildObjects(DtObject dtObject) => Delete($"objects/{dtObject.Id}/children");

        public List<DtObject> GetObjects(Guid projectId, Type type, ObjectRequestProperties flags) => Get<List<DtObject>>(Query($"projects/{projectId}/objects?type={type.Name}", Flags(flags)));

        /// <summary>
        /// The type query uses the bare type name without namespace, as in the non-generic
        /// overload.
        /// </summary>
        public List<T> GetObjects<T>(Guid projectId, ObjectRequestProperties flags) => Get<List<T>>(Query($"projects/{projectId}/objects?type={typeof(T).Name}", Flags(flags)));

        public List<DtObject> GetObjects(Guid projectId, DbLayer layer, bool internalValues)
        {
            return Get<List<DtObject>>($"projects/{projectId}/objects?layerid={DbLayerHandler.GetDiscipline(layer)}&internalValues={internalValues}");
        }

        public IEnumerable<DtoAttributeTemplate> GetPropertySets(Guid elementType, Guid? projectAttributeTemplate) => Get<List<DtoAttributeTemplate>>(PropertySets(elementType, projectAttributeTemplate));

        /// <summary>
        /// True when the property sets still have the given ETag.
        /// </summary>
        public bool IsPropertySetUptodate(string eTag, Guid elementType, Guid? projectAttributeTemplate)
        {
            try
            {
                // Any response that is not an exception means the sets changed, so the body is
                // disposed unread. A 304 arrives as ConnectionException and means up to date.
                // Other failures propagate.
                Send(HttpMethod.Get, PropertySets(elementType, projectAttributeTemplate), null, eTag).Dispose();
                return false;
            }
            catch (ConnectionException e) when (e.StatusCode == HttpStatusCode.NotModified)
            {
                return true;
            }
        }

        public DtoAttributDefinition GetAttribute(Guid objectId, Guid attributeId) => Get<DtoAttributDefinition>($"objects/{objectId}/attributes/{attributeId}");

        public Dictionary<Guid, object> GetAttributeValues(Guid projectId, Guid attributeId) => GetTAttributeValues<object>(projectId, attributeId);

        public Dictionary<Guid, T> GetTAttributeValues<T>(Guid projectId, Guid attributeId) => Get<Dictionary<Guid, T>>($"projects/{projectId}/attributes/{attributeId}/values");

        public HttpStatusCode UpdateAttributeValues(Guid projectId, Guid attributeId, Dictionary<Guid, object> values) => Status(HttpMethod.Put, $"projects/{projectId}/attributes/{attributeId}/values", Json(values));

        public HttpStatusCode SetLock(Guid objectId, bool withChildren, bool asAdmin) => Status(HttpMethod.Post, Lock(objectId, withChildren, asAdmin), null);

        public HttpStatusCode DeleteLock(Guid objectId, bool withChildren, bool asAdmin) => Status(HttpMethod.Delete, Lock(objectId, withChildren, asAdmin), null);

        public List<DtoUserLocks> GetLocks(Guid objectId) => Get<List<DtoUserLocks>>($"objects/{objectId}/locks");

        public DtoConnections CreateConnection(Guid projectId, DtoConnections connection) => Post<DtoConnections, DtoConnections>($"projects/{projectId}/connections", connection);

        public bool DeleteConnections(Guid objectId) => Delete($"connections/{objectId}") == HttpStatusCode.OK;

        public DtoConnections GetConnections(Guid objectId) => Get<DtoConnections>($"connections/{objectId}");

        public HttpStatusCode PutConnections(DtoConnections connections) => Status(HttpMethod.Put, $"connections/{connections.Id}", Json(connections));

        public Guid CreateTemplate(DtoTemplateArticle template) => Post<DtoTemplateArticle, DtoTemplateArticle>("templates", template).Id;

        public DtoTemplateArticle GetTemplate(Guid templateId, string format) => Get<DtoTemplateArticle>($"templates/{templateId}?format={format}");

        public Guid GetDormerioId(Guid objectId) => Get<Guid>($"objects/{objectId}/dormerioid");

        public string GetIfcId(Guid objectId) => Get<string>($"objects/{objectId}/ifcid");

        public DtoTopology GetObjectTopology(Guid objectId, bool hideElements) => Get<DtoTopology>($"objects/{objectId}/topology?hideElements={hideElements}");

        public HttpStatusCode PostCache<T>(Guid objectId, string cacheName, T data) => Status(HttpMethod.Post, $"objects/{objectId}/cache/{cacheName}", Json(data));

        public T GetCache<T>(Guid objectId, string cacheName) => Get<T>($"objects/{objectId}/cache/{cacheName}");

        #endregion

        #region issues

        public HttpStatusCode PutIssue(DtoShortIssue issue) => Status(HttpMethod.Put, $"issues/{issue.Id}", Json(issue));

        public HttpStatusCode PutDtoIssue(DtoIssue issue) => Status(HttpMethod.Put, $"issues/{issue.Id}", Json(issue));

        public List<DtoShortIssue> GetProjectIssues(Guid projectId) => Get<List<DtoShortIssue>>($"projects/{projectId}/issues");

        /// <summary>
        /// Same URL as GetProjectIssues, read into the fuller DtoIssue shape.
        /// </summary>
        public List<DtoIssue> GetProjectDtoIssues(Guid projectId) => Get<List<DtoIssue>>($"projects/{projectId}/issues");

        public DtoIssue GetDtoIssue(Guid issueId) => Get<DtoIssue>($"issues/{issueId}");

        public DtoShortIssue PostProjectIssue(Guid projectId, DtoShortIssue issue) => Post<DtoShortIssue, DtoShortIssue>($"projects/{projectId}/issues", issue);

        public bool DeleteIssue(Guid issueId) => Delete($"issues/{issueId}") == HttpStatusCode.OK;

        public List<DtoComment> GetIssueComments(Guid issueId) => Get<List<DtoComment>>($"issues/{issueId}/comments");

        public DtoComment PostIssueComment(Guid issueId, DtoComment comment) => Post<DtoComment, DtoComment>($"issues/{issueId}/comments", comment);

        public List<DtoAttachment> GetIssueAttachments(Guid issueId) => Get<List<DtoAttachment>>($"issues/{issueId}/attachments");

        public DtoAttachment PostIssueAttachment(Guid issueId, string fileName, byte[] data) => Upload<DtoAttachment>(HttpMethod.Post, $"issues/{issueId}/attachments", fileName, data, null);

        public List<DtoPin> GetIssuePins(Guid issueId) => Get<List<DtoPin>>($"issues/{issueId}/pins");

        public DtoPin PostIssuePin(Guid issueId, DtoPin pin) => Post<DtoPin, DtoPin>($"issues/{issueId}/pins", pin);

        public DtoPin GetPin(Guid pinId) => Get<DtoPin>($"pins/{pinId}");

        public bool DeletePin(Guid pinId) => Delete($"pins/{pinId}") == HttpStatusCode.OK;

        public List<DtoHyperlink> GetIssueHyperlinks(Guid issueId) => Get<List<DtoHyperlink>>($"issues/{issueId}/hyperlinks");

        public DtoHyperlink PostIssueHyperlink(Guid issueId, DtoHyperlink hyperlink) => Post<DtoHyperlink, DtoHyperlink>($"issues/{issueId}/hyperlinks", hyperlink);

        public JObject GetIssueEditablePropertiesObject(DtoIssue issue) => Get<JObject>($"issues/{issue.Id}/editableproperties");

        /// <summary>
        /// The editable properties are the top-level keys of the returned JSON object.
        /// </summary>
        public List<string> GetIssueEditableProperties(DtoIssue issue) => GetIssueEditablePropertiesObject(issue).Properties().Select(p => p.Name).ToList();

        public List<DtoIssuesReport> GetIssueReports(Guid issueId) => Get<List<DtoIssuesReport>>($"issues/{issueId}/reports");

        #endregion

        #region export

        public DtoExportObject GetExportObject(Guid exportObjectId) => Get<DtoExportObject>($"exportobjects/{exportObjectId}");

        public List<DtoExportObjectSelection> GetExportSelections(Guid projectId) => Get<List<DtoExportObjectSelection>>($"projects/{projectId}/exportselections");

        public DtoExportObjectSelection GetExportSelection(Guid selectionId) => Get<DtoExportObjectSelection>($"exportselections/{selectionId}");

        public DtoExportObjectSelection ExportSelection(DtoExportObjectSelection selection) => Post<DtoExportObjectSelection, DtoExportObjectSelection>($"projects/{selection.ProjectId}/exportselections", selection);

        public HttpStatusCode DeleteSelection(Guid selectionId) => Delete($"exportselections/{selectionId}");

        public List<Guid> GetSelectedObjects(Guid selectionId) => Get<List<Guid>>($"exportselections/{selectionId}/objects");

        #endregion

        #region transport

        /// <summary>
        /// TeamSlug is read each time a URL is built, so after SetCurrentTeam every later call goes
        /// to the new team, including calls queued through Later that have not yet run.
        /// </summary>
        private string Url(string path) => $"{_host}/v2/{TeamSlug}/{path}";

        /// <summary>
        /// Args go after "?" or, if the path already has a query, after "&amp;". For example,
        /// Query("a?type=x", "b=1") gives "a?type=x&amp;b=1". Null or empty args leave the path as
        /// it is.
        /// </summary>
        private static string Query(string path, string args) => string.IsNullOrEmpty(args) ? path : path + (path.Contains("?") ? "&" : "?") + args;

        private static string Flags(ObjectRequestProperties flags)
        {
            // With None the result is null, so Query adds nothing. Otherwise every set flag except
            // None becomes "{lowercased name}=true", joined by "&" in the enum's value order.
            return flags == ObjectRequestProperties.None ? null : string.Join("&", Enum.GetValues(typeof(ObjectRequestProperties)).Cast<ObjectRequestProperties>()
                .Where(f => f != ObjectRequestProperties.None && flags.HasFlag(f)).Select(f => f.ToString().ToLowerInvariant() + "=true"));
        }

        private static string Geometry(Guid objectId, string format, Guid? layerId, string args = null)
        {
            var path = format == null ? $"objects/{objectId}/geometry" : $"objects/{objectId}/geometry/{format}";
            // The layer comes before the other args. For example:
            // objects/{id}/geometry/glb?layerid={layer}&vertexnormals=True. A bool formats as
            // "True" or "False".
            return Query(Query(path, layerId.HasValue ? $"layerid={layerId}" : null), args);
        }

        private static string PropertySets(Guid elementType, Guid? template) => Query($"elementtypes/{elementType}/propertysets", template.HasValue ? $"template={template}" : null);

        private static string Lock(Guid objectId, bool withChildren, bool asAdmin) => $"objects/{objectId}/lock?withChildren={withChildren}&asAdmin={asAdmin}";

        /// <summary>
        /// Only HttpRestException is logged and wrapped as ConnectionException. Any other exception
        /// passes through unchanged, so callers that filter on ConnectionException never see it.
        /// </summary>
        private T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (HttpRestException e)
            {
                _log?.WriteLine($"Team {TeamSlug}: {e.Message}");
                throw new ConnectionException(e);
            }
        }

        private T Get<T>(string path) => Call(() => _connection.RestGet<T>(Url(path)));

        private TR Post<TR, TI>(string path, TI body) => Call(() => _connection.RestPost<TR, TI>(Url(path), body));

        private HttpStatusCode Delete(string path) => Call(() => _connection.RestDelete(Url(path)));

        /// <summary>
        /// The caller owns the returned response and must dispose it.
        /// </summary>
        private HttpResponseMessage Send(HttpMethod method, string path, HttpContent content, string etag = null)
        {
            return Call(() =>
            {
                var request = new HttpRequestMessage(method, Url(path)) { Content = content };
                // The ETag goes out as If-None-Match only when it is not empty.
                // TryAddWithoutValidation keeps quoted or weak tags from being rejected by the
                // header parser.
                if (!string.IsNullOrEmpty(etag))
                    request.Headers.TryAddWithoutValidation("If-None-Match", etag);
                return GenericProxies.Send(_connection, request);
            });
        }

        private HttpStatusCode Status(HttpMethod method, string path, HttpContent content)
        {
            // The body is dropped unread, and only the status code survives the dispose.
            using (var response = Send(method, path, content))
                return response.StatusCode;
        }

        private T Read<T>(HttpMethod method, string path, HttpContent content) => GenericProxies.Read<T>(Send(method, path, content));

        private T Upload<T>(HttpMethod method, string path, string fileName, byte[] data, Dictionary<string, string> fields)
        {
            var content = new MultipartFormDataContent();
            // The form part is always named "file". A null name becomes "file", and directories
            // are stripped, so "/tmp/a.ifc" is sent as "a.ifc".
            content.Add(new ByteArrayContent(data), "file", Path.GetFileName(fileName ?? "file"));
            foreach (var field in fields ?? new Dictionary<string, string>())
                if (field.Value != null) content.Add(new StringContent(field.Value), field.Key);
            return Read<T>(method, path, content);
        }

        /// <summary>
        /// Serialized with Newtonsoft's default settings and sent as UTF-8 application/json.
        /// </summary>
        private static HttpContent Json(object body) => new StringContent(JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json");

        private static void Later<T>(Func<T> call, RestCallBack<T> callBack)
        {
            // Runs on the thread pool, and the method returns before the call is made. A failure
            // reaches the callback with default(T). The callback itself runs outside the try, so
            // an exception it throws is not passed back to it.
            Task.Run(() =>
            {
                T result;
                try
                {
                    result = call();
                }
                catch (Exception e)
                {
                    callBack?.Invoke(e, default(T));
                    return;
                }
                callBack?.Invoke(null, result);
            });
        }

        private static void Later(Func<HttpStatusCode> call, RestCallBackStatusCode callBack)
        {
            // A ConnectionException reports its own status. Any other exception reports
            // default(HttpStatusCode), which is 0.
            Later(call, (RestCallBack<HttpStatusCode>)((e, status) => callBack?.Invoke(e, e is ConnectionException c ? c.StatusCode : status, null)));
        }

        #endregion
    }
}
