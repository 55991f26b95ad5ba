/*
 * Exposes issue operations of the team session to SDK callers, recording each caught exception on
 * APICore and returning a fallback value instead of throwing. Reads and posts pass straight to
 * TeamSession and return an empty list, null or false on any exception, while methods returning
 * HttpStatusCode catch only ConnectionException and hand back its status code. The image,
 * selection and camera methods share one read-modify-write path. They fetch the DtoIssue, turn its
 * Scene JSON string into a DtoScene through GetScene (or direct deserialization for reads), change
 * one part, serialize it back into Scene and send the whole issue with PutDtoIssue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.Bcf;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Api.Wrapper
{
    /// <summary>
    /// Each method reaches the server through TeamSession and reports failures through
    /// APICore.AddExceptionMessage, tagged with the method's own name.
    /// </summary>
    public class Issues: BaseWrapper
    {
        public Issues(Core apiCore) : base(apiCore) { }
        /// <summary>
        /// Sends the short form of an issue through TeamSession.PutIssue, the same call PutIssue
        /// below makes. A ConnectionException becomes its status code, while any other exception
        /// reaches the caller.
        /// </summary>
        public HttpStatusCode PutShortIssue(DtoShortIssue issue)
        {
            try { return TeamSession.PutIssue(issue); }
            catch ( ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PutShortIssue));
                return ex.StatusCode;
            }
        }
        public HttpStatusCode PutDtoIssue(DtoIssue issue)
        {
            try { return TeamSession.PutDtoIssue(issue); }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PutDtoIssue));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// Get Authorized Issues for given projectId
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public List<DtoShortIssue> GetShortIssues(Guid projectId)
        {
            // On any failure the caller gets an empty list, so an empty result alone does not tell
            // a project without issues from a failed request; only the message recorded on APICore
            // does.
            try { return TeamSession.GetProjectIssues(projectId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetShortIssues));
                return new List<DtoShortIssue>(0);
            }
        }
        /// <summary>
        /// Get Authorized Issues for given projectId
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public List<DtoIssue> GetProjectDtoIssues(Guid projectId)
        {
            // Same fallback as GetShortIssues but returns full DtoIssue objects, which carry the
            // Scene JSON that the scene helpers below read and edit.
            try { return TeamSession.GetProjectDtoIssues(projectId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetProjectDtoIssues));
                return new List<DtoIssue>(0);
            }
        }
        /// <summary>
        /// Get Authorized Issue for given issueId
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public DtoIssue GetDtoIssue(Guid issueId)
        {
            try { return TeamSession.GetDtoIssue(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetDtoIssue));
                return null;
            }
        }
        /// <summary>
        /// Fetches issues with one session call per id, in list order, and drops ids whose lookup
        /// returned null: for ids [a, b, c] where b yields null the result is [a, c]. A single
        /// exception, including the ArgumentNullException from a null issueIds list, discards every
        /// issue already fetched and returns an empty list.
        /// </summary>
        public List<DtoIssue> GetDtoIssuesById(List<Guid> issueIds)
        {
            try { return issueIds.Select(issueId => TeamSession.GetDtoIssue(issueId)).Where(issue => issue != null).ToList(); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetDtoIssuesById));
                return new List<DtoIssue>(0);
            }
        }
        public DtoShortIssue PostProjectShortIssue(Guid projectId, DtoShortIssue issue)
        {
            try { return TeamSession.PostProjectIssue(projectId, issue); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(PostProjectShortIssue));
                return null;
            }
        }
        public bool DeleteIssue(Guid issueId)
        {
            // false covers both a session result of false and any exception.
            try { return TeamSession.DeleteIssue(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(DeleteIssue));
                return false;
            }
        }
        /// <summary>
        /// Get all available comments related to a specific issue
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public List<DtoComment> GetIssueComments(Guid issueId)
        {
            try { return TeamSession.GetIssueComments(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetIssueComments));
                return new List<DtoComment>(0);
            }
        }
        public DtoComment PostIssueComment(Guid issueId, DtoComment comment)
        {
            try { return TeamSession.PostIssueComment(issueId, comment); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(PostIssueComment));
                return null;
            }
        }
        /// <summary>
        /// Get attachments of given issueId
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public List<DtoAttachment> GetIssueAttachments(Guid issueId)
        {
            try { return TeamSession.GetIssueAttachments(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetIssueAttachments));
                return new List<DtoAttachment>(0);
            }
        }
        public DtoAttachment PostIssueAttachment(Guid issueId, string fileName, byte[] data)
        {
            try { return TeamSession.PostIssueAttachment(issueId, fileName, data); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(PostIssueAttachment));
                return null;
            }
        }
        /// <summary>
        /// Get pins of given issueId
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public List<DtoPin> GetIssuePins(Guid issueId)
        {
            try { return TeamSession.GetIssuePins(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetIssuePins));
                return new List<DtoPin>(0);
            }
        }
        public DtoPin PostIssuePin(Guid issueId, DtoPin pin)
        {
            try { return TeamSession.PostIssuePin(issueId, pin); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(PostIssuePin));
                return null;
            }
        }
        /// <summary>
        /// Same session call as PutShortIssue; both send a DtoShortIssue through
        /// TeamSession.PutIssue and turn a ConnectionException into its status code.
        /// </summary>
        public HttpStatusCode PutIssue(DtoShortIssue issue)
        {
            try { return TeamSession.PutIssue(issue); }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PutIssue));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// Get thumbnail of bcf issue
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public byte[] GetIssueImage(Guid issueId)
        {
            try
            {
                // The thumbnail is stored inside the Scene JSON as a data URI whose payload
                // follows the first comma. Each missing step (no issue, no Scene, no Thumbnail,
                // empty payload) yields null rather than an empty array.
                var issue= TeamSession.GetDtoIssue(issueId);
                if (issue?.Scene == null) return null;
                var scene = JsonConvert.DeserializeObject<DtoScene>(issue.Scene);
                if (string.IsNullOrEmpty(scene?.Thumbnail)) return null;
                // Index 1 is the text between the first and second comma. A thumbnail without a
                // comma throws IndexOutOfRangeException, and invalid base64 throws FormatException
                // at the next step; the catch turns both into null.
                string base64Str = scene?.Thumbnail.Split(',')[1]; // eg data:image/png;base64,iVBORw0KGgoAAAANSU....
                if (string.IsNullOrEmpty(base64Str)) return null;
                var result = Convert.FromBase64String(base64Str);
                // A payload that decodes to zero bytes also returns null, so null is the single
                // "no image" value.
                return result.Count() > 0 ? result : null;
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetIssueImage));
                return null;
            }
        }
        /// <summary>
        /// Change thumbnail of existing issue
        /// </summary>
        /// <param name="issueId"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public HttpStatusCode PutIssueImage(Guid issueId, byte[] image)
        {
            // Only ConnectionException is caught here, so a null image (ArgumentNullException from
            // Convert.ToBase64String) or malformed Scene JSON propagates to the caller.
            try
            {
                var issue = TeamSession.GetDtoIssue(issueId);
                // A missing issue maps to NotFound without any write.
                if (issue == null) return HttpStatusCode.NotFound;
                var scene = GetScene(issue);
                string base64Str = Convert.ToBase64String(image); // eg data:image/png;base64,iVBORw0KGgoAAAANSU....
                // The bytes are always labelled as PNG, whatever format image holds. The prefix
                // ends in a comma, which is exactly where GetIssueImage splits to recover the
                // payload.
                scene.Thumbnail = $"data:image/png;base64,{base64Str}";
                issue.Scene = JsonConvert.SerializeObject(scene);
                // The whole issue is sent back with only Scene changed; the returned status is the
                // caller's sole indication of success.
                return TeamSession.PutDtoIssue(issue);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PutIssueImage));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// get object selection from issue
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public List<Guid> GetSelectedObjects(Guid issueId)
        {
            try
            {
                // Returns an empty list for a missing issue, missing Scene, missing Objects block
                // or Selected array, and on any exception; otherwise the ids keep the stored
                // order.
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue?.Scene == null) return new List<Guid>();
                var scene = JsonConvert.DeserializeObject<DtoScene>(issue.Scene);
                var result = scene?.Objects?.Selected?.ToList();
                return result ?? new List<Guid>();
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetSelectedObjects));
                return new List<Guid>();
            }
        }
        public HttpStatusCode AddSelectedObject(Guid issueId, Guid objectId)
        {
            try
            {
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue == null) return HttpStatusCode.NotFound;
                var scene = GetScene(issue);
                // Capacity 1 fits the single id added when no selection is stored yet.
                var selectedIds = scene.Objects?.Selected?.ToList() ?? new List<Guid>(1);
                // Keeps the selection free of this id twice: if it is already present the list is
                // unchanged, yet the issue is still written back.
                if (!selectedIds.Contains(objectId)) selectedIds.Add(objectId);
                if (scene.Objects == null) scene.Objects = new DtoSceneObjects();
                scene.Objects.Selected = selectedIds.ToArray();
                issue.Scene = JsonConvert.SerializeObject(scene);
                return TeamSession.PutDtoIssue(issue);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(AddSelectedObject));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// With deleteSelectedObjects true the stored selection is replaced by objectIds; otherwise
        /// objectIds are merged in. For stored [A, B] and objectIds [B, C], merging gives [A, B, C]
        /// and replacing gives [B, C]. Only the merge path with a non-empty stored selection skips
        /// ids already stored. The replace path and the empty-selection path copy objectIds as
        /// given, repeats included.
        /// </summary>
        public HttpStatusCode AddSelectedObjects(Guid issueId, List<Guid> objectIds, bool deleteSelectedObjects = false)
        {
            try
            {
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue == null) return HttpStatusCode.NotFound;
                var scene = GetScene(issue);
                var selectedIds = scene.Objects?.Selected?.ToList() ?? new List<Guid>(1);
                if (deleteSelectedObjects)
                {
                    selectedIds.Clear();
                    selectedIds.AddRange(objectIds);
                }
                else if(selectedIds.Count > 0)
                {
                    // add objects that are missing
                    var guids = selectedIds.ToDictionary(g => g, g => g);
                    // ToDictionary needs distinct keys, so a stored selection holding a repeated
                    // id throws ArgumentException, which this method does not catch. Ids repeated
                    // inside objectIds itself are all appended, because the lookup checks only the
                    // stored ids.
                    var missingObjectIds = objectIds.Where(g => !guids.ContainsKey(g));
                    selectedIds.AddRange(missingObjectIds);
                }
                else selectedIds.AddRange(objectIds);

                if (scene.Objects == null) scene.Objects = new DtoSceneObjects();
                scene.Objects.Selected = selectedIds.ToArray();
                issue.Scene = JsonConvert.SerializeObject(scene);
                return TeamSession.PutDtoIssue(issue);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(AddSelectedObjects));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// Removes objectId from the stored selection and writes the issue back; an id that is not
        /// selected returns NotFound without a write.
        /// </summary>
        public HttpStatusCode RemoveSelectedObject(Guid issueId, Guid objectId)
        {
            try
            {
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue == null) return HttpStatusCode.NotFound;
                var scene = GetScene(issue);
                var selectedIds = scene.Objects?.Selected?.ToList() ?? new List<Guid>();
                if (!selectedIds.Contains(objectId)) return HttpStatusCode.NotFound;
                // List.Remove drops only the first match, so an id stored twice stays selected
                // once.
                if (!selectedIds.Remove(objectId)) return HttpStatusCode.NotFound;
                if (scene.Objects == null) scene.Objects = new DtoSceneObjects();
                scene.Objects.Selected = selectedIds.ToArray();
                issue.Scene = JsonConvert.SerializeObject(scene);
                return TeamSession.PutDtoIssue(issue);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(RemoveSelectedObject));
                return ex.StatusCode;
            }
        }
        /// <summary>
        /// get PerspectiveCamera from issue
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public PerspectiveCamera GetPerspectiveCamera(Guid issueId)
        {
            try
            {
                // Converts the stored scene camera through CameraBuilder. A missing issue, Scene
                // or Camera yields null, and so does any exception, including malformed JSON.
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue?.Scene == null) return null;
                var scene = JsonConvert.DeserializeObject<DtoScene>(issue.Scene);

                return scene.Camera == null ? null : CameraBuilder.CreatePerspectiveCameraFromDtoSceneCamera(scene.Camera);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetPerspectiveCamera));
                return null;
            }
        }
        public HttpStatusCode SetPerspectiveCamera(Guid issueId, PerspectiveCamera camera)
        {
            try
            {
                var issue = TeamSession.GetDtoIssue(issueId);
                if (issue == null) return HttpStatusCode.NotFound;
                // Replaces the whole scene camera with one built from camera, leaving the
                // thumbnail and selection as stored.
                var scene = GetScene(issue);
                scene.Camera = CameraBuilder.CreateDtoSceneCameraFromPerspectiveCamera(camera);
                issue.Scene = JsonConvert.SerializeObject(scene);
                return TeamSession.PutDtoIssue(issue);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(SetPerspectiveCamera));
                return ex.StatusCode;
            }
        }
        public JObject GetIssueEditablePropertiesObject(DtoIssue issue)
        {
            // The issue is passed on unchanged, and null is returned on failure, as in
            // GetIssueEditableProperties.
            try { return TeamSession.GetIssueEditablePropertiesObject(issue); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetIssueEditablePropertiesObject));
                return null;
            }
        }
        public List<string> GetIssueEditableProperties(DtoIssue issue)
        {
            try { return TeamSession.GetIssueEditableProperties(issue); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetIssueEditableProperties));
                return null;
            }
        }

        /// <summary>
        /// Get Issue History
        /// </summary>
        /// <param name="issueId"></param>
        public List<DtoIssuesReport> GetIssueHistory(Guid issueId)
        {
            // Unlike the list readers above, failure yields null here, not an empty list.
            try { return TeamSession.GetIssueReports(issueId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetIssueHistory));
                return null;
            }
        }

        private DtoScene GetScene(DtoIssue issue)
        {
            // A null or empty Scene starts a blank DtoScene, and JSON that deserializes to null
            // (such as the literal null) falls back to one too, so callers always get a non-null
            // scene. Malformed JSON still throws and reaches the calling method's catch or its
            // caller.
            var scene = string.IsNullOrEmpty(issue.Scene) ? new DtoScene() : JsonConvert.DeserializeObject<DtoScene>(issue.Scene);
            return scene ?? new DtoScene();
        }
    }
}
