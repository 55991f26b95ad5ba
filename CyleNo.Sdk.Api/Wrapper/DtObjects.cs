using System;
using System.Collections.Generic;
using System.Net;
using CyleNo.LightCaseClient.Support;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.GeometryTemplates;
using CyleNo.Sdk.Data.Paging;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;

namespace CyleNo.Sdk.Api.Wrapper
{
    /// <summary>
    /// Each wrapper forwards to TeamSession and records any failure through
    /// APICore.AddExceptionMessage, so callers get a default value instead of an exception and must
    /// check the recorded messages to tell a failure from an empty result.
    /// </summary>
    public class DtObjects : BaseWrapper
    {
        public DtObjects(Core apiCore) : base(apiCore)
        {
        }

        /// <summary>
        /// Get specific BimObject by Id
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <param name="flags">Flags for internal values and/or property set templates (with attribute template) </param>
        /// <returns></returns>
        public DtObject GetObject(Guid objectId, ObjectRequestProperties flags = ObjectRequestProperties.None)
        {
            try
            {
                return TeamSession.GetObject(objectId, flags);
            }
            catch (Exception e)
            {
                // A null here means the call failed, because the exception is recorded rather than
                // rethrown.
                APICore.AddExceptionMessage(e, "GetObject");
                return null;
            }
        }
        /// <summary>
        /// Get specific BimObject by Id
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <returns></returns>
        public DtObject GetObjectInternal(Guid objectId)
        {
            try
            {
                return TeamSession.GetObjectInternal(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectInternal");
                return null;
            }
        }

        /// <summary>
        /// Get the requested object and all child objects beneath the requested object
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <returns></returns>
        public DtObject GetObjectTree(Guid objectId)
        {
            try
            {
                return TeamSession.GetObjectTree(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectTree");
                return null;
            }
        }

        /// <summary>
        /// Downloads a single binary object file for a bimobject consisting of geometry and materials to a byte array
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <param name="layerId">Only return geometry for just one given layer.</param>
        /// <param name="vertexNormals">An option to include the vertex normals in the model. Defaults to <c>true</c>.</param>
        /// <param name="etag">ETag from last downloaded file</param>
        /// <returns></returns>
        public byte[] GetGlbGeometry(Guid objectId, Guid? layerId = null, bool vertexNormals = true, string etag = null)
        {
            try
            {
                // The etag is passed on so the session can compare it with the last download; a
                // null etag sends no earlier version to compare with.
                return TeamSession.GetGlbGeometry(objectId, layerId, vertexNormals, etag);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetGlbGeometry");
                return null;
            }
        }

        /// <summary>
        /// Downloads a glb geometry file for the given BimObject and object id. Returns the file as a byte array and the total number of chunks.
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <param name="chunk">Chunk number</param>
        /// <param name="totalCount">Total chunk count/number</param>
        /// <param name="layerId">Only return geometry for just one given layer.</param>
        /// <param name="vertexNormals">An option to include the vertex normals in the model. Defaults to <c>true</c>.</param>
        /// <returns></returns>
        public byte[] GetChunkGlbGeometry(Guid objectId, int chunk, out int totalCount, Guid? layerId = null, bool vertexNormals = true)
        {
            try
            {
                // The out parameter is assigned by the session call; the catch below must also
                // assign it, or the method would not compile.
                return TeamSession.GetChunkGlbGeometry(objectId, layerId, vertexNormals, chunk, out totalCount);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetChunkGlbGeometry");
                // A zero total tells a chunk loop to stop after a failed request, because no
                // chunks are known.
                totalCount = 0;
                return null;
            }
        }

        public DtoModel GetObjectGeometry(Guid objectId)
        {
            try
            {
                return TeamSession.GetObjectGeometry(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometry");
                return null;
            }
        }

        /// <summary>
        /// Get the geometry of a BimObject for a given layer
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="layerId"></param>
        /// <returns></returns>
        public DtoModel GetObjectGeometry(Guid objectId, Guid layerId)
        {
            try
            {
                return TeamSession.GetObjectGeometry(objectId, layerId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometry");
                return null;
            }
        }

        public DtoModelPagingResult<DtObject> GetPagedMeshblob(Guid objectId, Guid? layerId, int page, int pageSize)
        {
            try
            {
                return TeamSession.GetPagedMeshblob(objectId, layerId, page, pageSize);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetPagedMeshblob");
                return null;
            }
        }

        /// <summary>
        /// Get the geometry of a BimObject in ThreeJs format
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public DtoModel GetObjectGeometryAsThreeJs(Guid objectId)
        {
            try
            {
                return TeamSession.GetObjectGeometryAsThreeJs(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsThreeJs");
                return null;
            }
        }

        /// <summary>
        /// Get the geometry of a BimObject for a given layer in ThreeJs format
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="layerId"></param>
        /// <returns></returns>
        public DtoModel GetObjectGeometryAsThreeJs(Guid objectId, Guid layerId)
        {
            try
            {
                return TeamSession.GetObjectGeometryAsThreeJs(objectId, layerId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsThreeJs");
                return null;
            }
        }

        /// <summary>
        /// Get the geometry of a BimObject as ThreeJs mesh
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public DtoModel GetObjectGeometryAsThreeJsMesh(Guid objectId)
        {
            try
            {
                return TeamSession.GetObjectGeometryAsThreeJsMesh(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsThreeJsMesh");
                return null;
            }
        }

        /// <summary>
        /// Get the geometry of a BimObject for a given layer as ThreeJs mesh
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="layerId"></param>
        /// <returns></returns>
        public DtoModel GetObjectGeometryAsThreeJsMesh(Guid objectId, Guid layerId)
        {
            try
            {
                return TeamSession.GetObjectGeometryAsThreeJsMesh(objectId, layerId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsThreeJsMesh");
                return null;
            }
        }
        /// <summary>
        /// This calls the same session method as GetObjectGeometry(objectId, layerId); only the
        /// name recorded with an error differs.
        /// </summary>
        public DtoModel GetLayerObjectGeometry(Guid objectId, Guid layerId)
        {
            try
            {
                return TeamSession.GetObjectGeometry(objectId, layerId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetLayerObjectGeometry");
                return null;
            }
        }

        /// <summary>
        /// Get specific BimObject by Id asynchronously
        /// </summary>
        /// <param name="objectId">The BimObject GUID</param>
        /// <param name="callBack">The callback to be called after the communication with server ended</param>
        public void GetObjectAsync(Guid objectId, RestCallBack<DtObject> callBack)
        {
            try
            {
                // Only an exception raised while starting the request is caught here; the callback
                // is not invoked by this catch, so a caller waiting on it must also watch the
                // recorded messages.
                TeamSession.GetObjectAsync(objectId, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectAsync");
            }
        }

        public void GetObjectGeometryAsync(Guid objectId, RestCallBack<DtoModel> callBack)
        {
            try
            {
                TeamSession.GetObjectGeometryAsync(objectId, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsync");
            }
        }

        public void GetObjectGeometryAsync(Guid objectId, Guid layerId, RestCallBack<DtoModel> callBack)
        {
            try
            {
                TeamSession.GetObjectGeometryAsync(objectId, layerId, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjectGeometryAsync");
            }
        }

        public void GetPagedMeshblobAsync(Guid objectId, Guid? layerId, int page, int pageSize,
                                          RestCallBack<DtoModelPagingResult<DtObject>> callback)
        {
            try
            {
                TeamSession.GetPagedMeshblobAsync(objectId, layerId, page, pageSize, callback);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetPagedMeshblobAsync");
            }
        }

        /// <summary>
        /// Get a list of all element types defined in the current tenant and applicable in the current team/project
        /// </summary>
        /// <returns>A List of <see cref="DtoElementType"/> objects</returns>
        public List<DtoElementType> GetElementTypes()
        {
            try
            {
                return TeamSession.GetElementTypes();
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetElementTypes");
                // On failure an empty list is returned, so a failure looks the same as a type list
                // with no entries.
                return new List<DtoElementType>();
            }
        }

        /// <summary>
        /// Get element types in a project
        /// </summary>
        /// <param name="projectGuid">The unique id of a project.</param>
        /// <param name="typeGuid">The unique id of a type.</param>
        /// <returns></returns>
        public List<DtoOneElement> GetElementsByTypeId(Guid projectGuid, Guid typeGuid)
        {
            try
            {
                return TeamSession.GetElementsByTypeId(projectGuid, typeGuid);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetElementsByTypeId");
                return new List<DtoOneElement>();
            }
        }

        /// <summary>
        /// Get Objects by ID
        /// </summary>
        /// <param name="objectId"></param>
        public List<DtObject> GetDtObjectsById(List<Guid> objectIds)
        {
            try
            {
                return TeamSession.GetDtObjectsById(objectIds);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetDtObjectsById");
                return new List<DtObject>();
            }
        }

        /// <summary>
        /// Get Objects by ID with attribute
        /// </summary>
        /// <param name="objectId"></param>
        public List<DtObject> GetDtObjectsWithPropertiesById(List<Guid> objectIds)
        {
            try
            {
                return TeamSession.GetDtObjectsWithPropertiesById(objectIds);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetDtObjectsWithPropertiesById");
                return new List<DtObject>();
            }
        }

        /// <summary>
        /// Get the attachment data of an object
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public byte[] GetAttachmentData(Guid objectId)
        {
            try
            {
                return TeamSession.GetAttachmentData(objectId);
            }
            catch (Exception e)
            {
                // The recorded label is spelled differently from the method name; searches for
                // recorded messages must use this exact text.
                APICore.AddExceptionMessage(e, "GetAttachementData");
                return null;
            }
        }

        public bool ObjectExists(Guid objectId)
        {
            try
            {
                // False is returned both when the object is absent and when the check itself
                // failed.
                return TeamSession.ObjectExists(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "ObjectExists");
                return false;
            }
        }

        /// <summary>
        /// Post new BimObject
        /// </summary>
        public DtObject PostObject(DtObject dtObject)
        {
            try
            {
                return TeamSession.PostObject(dtObject);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "PostObject");
                return null;
            }
        }

        /// <summary>
        /// Post new BimObject Asynchronously
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <param name="callBack">This method will be called after the communication with server is done</param>
        public void PostObjectAsync(DtObject dtObject, RestCallBack<DtObject> callBack)
        {
            try
            {
                TeamSession.PostObjectAsync(dtObject, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "PostObjectAsync");
            }
        }

        /// <summary>
        /// Update an existing BimObject
        /// </summary>
        public HttpStatusCode PutAlterObject(DtObject dtObject, bool convertGeometry = false)
        {
            try
            {
                return TeamSession.PutAlterObject(dtObject, convertGeometry);
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "PutAlterObject");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Update an existing BimObject
        /// </summary>
        public HttpStatusCode PutObject(DtObject dtObject)
        {
            try
            {
                return TeamSession.PutObject(dtObject);
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "PutObject");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Update an existing BimObject Asynchronously
        /// </summary>
        /// <param name="objectId">The objects unigue id</param>
        /// <param name="callBack">This method will be called after the communication with server is done</param>
        public void PutObjectAsync(DtObject dtObject, RestCallBackStatusCode callBack)
        {
            try
            {
                TeamSession.PutObjectAsync(dtObject, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "PutObjectAsync");
            }
        }

        public void AlterObjectAsync(DtObject obj, bool convertGeometry, RestCallBackStatusCode callBack)
        {
            try
            {
                TeamSession.AlterObjectAsync(obj, convertGeometry, callBack);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "AlterObjectAsync");
            }
        }

        /// <summary>
        /// Validate the given object
        /// </summary>
        public bool ValidateObject(DtObject dtObject)
        {
            try
            {
                return TeamSession.Validate(dtObject);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "ValidateObject");
                return false;
            }
        }

        /// <summary>
        /// Delete an existing BimObject by its ID
        /// </summary>
        public bool DeleteObject(Guid objectId)
        {
            try
            {
                return TeamSession.DeleteObject(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "DeleteObject");
                return false;
            }
        }

        /// <summary>
        /// Delete all child objects
        /// </summary>
        /// <param name="objectId">Id of the parent object</param>
        /// <returns>HTTP status</returns>
        public HttpStatusCode DeleteChildObjects(Guid objectId)
        {
            try
            {
                // The session call takes an AbstractProperty, so only the Id is set to name the
                // parent whose children are deleted.
                return TeamSession.DeleteChildObjects(new AbstractProperty() { Id = objectId });
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "DeleteChildObjects");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Returns a collection of <c>DtObject</c> for a specific, non-generic type in a project or null if none found
        /// </summary>
        /// <param name="projectId">The project Id</param>
        /// <param name="type">Type of expected object</param>
        /// <param name="withAttributDefinition">Set to <c>true</c>if attribute templates should be returned.</param>
        /// <param name="pSetDefinition">Set to <c>true</c> if property set templates for this type should be returned.</param>
        /// <param name="internalValues">Set to <c>true</c> if no external values should be returned.</param>
        /// <returns>List of <c>DtObject</c> or null</returns>
        public List<DtObject> GetObjects(Guid projectId, Type type, bool withAttributDefinition = false, bool pSetDefinition = false, bool internalValues = false)
        {
            try
            {
                // The three booleans are OR-ed into one bitmask; all false leaves None. For
                // example, attribute definitions plus internal values gives
                // WithAttributeDefinition | WithInternalValues.
                var flags = ObjectRequestProperties.None;
                if (withAttributDefinition)
                    flags |= ObjectRequestProperties.WithAttributeDefinition;
                if (pSetDefinition)
                    flags |= ObjectRequestProperties.WithPSetTemplates;
                if (internalValues)
                    flags |= ObjectRequestProperties.WithInternalValues;
                // On failure an empty list is returned, not the null that the summary mentions.
                return TeamSession.GetObjects(projectId, type, flags);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetObjects");
                return new List<DtObject>();
            }
        }

        /// <summary>
        /// Returns a collection of <c>DtObject</c> for a specific generic type in a project or null if none found
        /// </summary>
        /// <typeparam name="T"><c>DtObject</c> type</typeparam>
        /// <param name="projectId">The project Id</param>
        /// <param name="withAttributDefinition">Set to <c>true</c>if attribute templates should be returned.</param>
        /// <param name="pSetDefinition">Set to <c>true</c> if property set templates for this type should be returned.</param>
        /// <param name="internalValues">Set to <c>true</c> if no external values should be returned.</param>
        /// <returns>List of <c>DtObject</c> or null</returns>
        public List<T> GetObjects<T>(Guid projectId, bool withAttributDefinition = false, bool pSetDefinition = false, bool internalValues = false)
        {
            try
            {
                var flags = ObjectRequestProperties.None;
                if (withAttributDefinition)
                    flags |= ObjectRequestProperties.WithAttributeDefinition;
                if (pSetDefinition)
                    flags |= ObjectRequestProperties.WithPSetTemplates;
                if (internalValues)
                    flags |= ObjectRequestProperties.WithInternalValues;
                return TeamSession.GetObjects<T>(projectId, flags);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetObjects");
                return new List<T>();
            }
        }

        /// <summary>
        /// Returns a collection of <c>DtObject</c> for a specific, non-generic type in a project or null if none found
        /// </summary>
        /// <param name="projectId">The project Id</param>
        /// <param name="type">Type of expected object.</param>
        /// <param name="flags">Bitmask of flags <see cref="ObjectRequestProperties"/>.</param>
        /// <returns>List of <c>DtObject</c> or null</returns>
        public List<DtObject> GetObjects(Guid projectId, Type type, ObjectRequestProperties flags)
        {
            try
            {
                return TeamSession.GetObjects(projectId, type, flags);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjects");
                return new List<DtObject>();
            }
        }

        /// <summary>
        /// Returns a collection of <c>DtObject</c> for a specific generic type in a project or null if none found
        /// </summary>
        /// <typeparam name="T"><c>DtObject</c> type</typeparam>
        /// <param name="projectId">The project Id</param>
        /// <param name="flags">Bitmask of flags <see cref="ObjectRequestProperties"/>.</param>
        /// <returns>List of <c>DtObject</c> or null</returns>
        public List<T> GetObjects<T>(Guid projectId, ObjectRequestProperties flags)
        {
            try
            {
                return TeamSession.GetObjects<T>(projectId, flags);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjects");
                return new List<T>();
            }
        }

        /// <summary>
        /// Returns a collection of <c>DtObject</c> for a specific <c>DbLayer</c>
        /// </summary>
        /// <param name="projectId">The project Id</param>
        /// <param name="layer">The layer Id</param>
        /// <param name="internalValues">True or False to load internal values</param>
        /// <returns>List of <c>DtObject</c></returns>
        public List<DtObject> GetObjects(Guid projectId, DbLayer layer, bool internalValues)
        {
            try
            {
                return TeamSession.GetObjects(projectId, layer, internalValues);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetObjects");
                return new List<DtObject>();
            }
        }

        /// <summary> Returns the property sets for the given element type </summary>
        public IEnumerable<DtoAttributeTemplate> GetPropertySets(Guid elementType, Guid? projectAttributeTemplate = null)
        {
            try
            {
                return TeamSession.GetPropertySets(elementType, projectAttributeTemplate);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetPropertySets");
                // Unlike the list getters above, a failure here returns null, so callers must
                // check for null before enumerating.
                return null;
            }
        }

        /// <summary> Checks whether the property sets for the given element type are up to date </summary>
        public bool IsPropertySetUpdtodate(string eTag, Guid elementType, Guid? projectAttributeTemplate = null)
        {
            try
            {
                return TeamSession.IsPropertySetUptodate(eTag, elementType, projectAttributeTemplate);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "IsPropertySetUpdtodate");
                // False means either out of date or failed to check; both lead a caller to reload
                // the property sets.
                return false;
            }
        }

        /// <summary>
        /// Returns the specific attribute of an object
        /// </summary>
        /// <param name="objectId">Guid of the object</param>
        /// <param name="attributeId">Guid of the attribute</param>
        public DtoAttributDefinition GetAttribute(Guid objectId, Guid attributeId)
        {
            try
            {
                return TeamSession.GetAttribute(objectId, attributeId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetAttribute");
                return null;
            }
        }

        /// <summary>
        /// Returns the value of a given attribute for all objects in the project
        /// </summary>
        /// <param name="projectId">Guid of the project</param>
        /// <param name="attributeId">Guid of the attribute</param>
        /// <returns>Dictionary of object ids and its attribute values</returns>
        public Dictionary<Guid, object> GetAttributeValues(Guid projectId, Guid attributeId)
        {
            try
            {
                return TeamSession.GetAttributeValues(projectId, attributeId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetAttributeValues");
                // Null signals failure; a project with no values for the attribute comes back from
                // the session instead.
                return null;
            }
        }

        /// <summary>
        /// Returns the value of a given attribute for all objects in the project in a strong typed dictionary
        /// </summary>
        /// <param name="projectId">Guid of the project</param>
        /// <param name="attributeId">Guid of the attribute</param>
        /// <returns>Dictionary of object ids and its attribute values</returns>
        public Dictionary<Guid, T> GetTAttributeValues<T>(Guid projectId, Guid attributeId)
        {
            try
            {
                return TeamSession.GetTAttributeValues<T>(projectId, attributeId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetTAttributeValues");
                return null;
            }
        }

        /// <summary>
        /// Update a given attribute type with a dictionary of values
        /// </summary>
        /// <param name="projectId">Id of project</param>
        /// <param name="attributeId">Id of attribute</param>
        /// <param name="values">Dictionary of object ids and corresponding attribute values</param>
        public HttpStatusCode UpdateAttributeValues(Guid projectId, Guid attributeId, Dictionary<Guid, object> values)
        {
            try
            {
                // Only ConnectionException is caught; other exceptions from the session reach the
                // caller.
                return TeamSession.UpdateAttributeValues(projectId, attributeId, values);
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "UpdateAttributeValues");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Set a lock on a given object
        /// </summary>
        /// <param name="objectId">The unique Id of an object</param>
        /// <param name="withChildren">Set to <c>true</c> if child objects should also be locked</param>
        /// <param name="asAdmin">Set to <c>true</c> if lock should be done as admin, otherwise NotAllowed is returned</param>
        /// <returns>HTTP status code or ExceptionMessage</returns>
        public HttpStatusCode Lock(Guid objectId, bool withChildren, bool asAdmin)
        {
            try
            {
                // Lock failures report the connection's status code, so a refused lock can be told
                // apart from other errors by its code.
                return TeamSession.SetLock(objectId, withChildren, asAdmin);
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "Lock");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Remove a lock from a given object
        /// </summary>
        /// <param name="objectId">The unique Id of an object</param>
        /// <param name="withChildren">Set to <c>true</c> if child objects should also be unlocked</param>
        /// <param name="asAdmin">Set to <c>true</c> if lock should be done as admin, otherwise NotAllowed is returned</param>
        /// <returns>HTTP status code or ExceptionMessage</returns>
        public HttpStatusCode DeleteLock(Guid objectId, bool withChildren, bool asAdmin)
        {
            try
            {
                return TeamSession.DeleteLock(objectId, withChildren, asAdmin);
            }
            catch (ConnectionException cex)
            {
                APICore.AddExceptionMessage(cex, "DeleteLock");
                return cex.StatusCode;
            }
        }

        /// <summary>
        /// Return all lock that a given BimObject has
        /// </summary>
        /// <param name="objectId">The Id of a BimObject</param>
        /// <returns>List of <see cref="DtoUserLocks"/></returns>
        public List<DtoUserLocks> GetLocks(Guid objectId)
        {
            try
            {
                return TeamSession.GetLocks(objectId);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "GetLocks");
                // Null rather than an empty list is returned on failure, so no locks and failure
                // stay distinguishable.
                return null;
            }
        }

        /// <summary>
        /// Create a new connection between two BimObjects
        /// </summary>
        /// <param name="projectGuid">Project Id</param>
        /// <param name="connection">Connection</param>
        /// <returns>Created connection</returns>
        [Obsolete("Use CyleNo.Sdk.Api.Wrapper.DtoConnection")]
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
        [Obsolete("Use CyleNo.Sdk.Api.Wrapper.DtoConnection")]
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
        [Obsolete("Use CyleNo.Sdk.Api.Wrapper.DtoConnection")]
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
    }
}
