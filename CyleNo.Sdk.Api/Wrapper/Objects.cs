/*
 * Gathers pass-through calls for pins, hyperlinks, object id lookups, teams, topology, per-object
 * caches and export selections, each forwarding to TeamSession and recording any failure on
 * APICore before returning a fallback value. Most methods catch every exception and return null,
 * false, an empty list, Guid.Empty or string.Empty. PostCache catches only ConnectionException and
 * returns its status code. CreateSelection is the one method with its own logic: it picks the
 * selection type from the exact compile-time type argument, builds a DtoExportObjectSelection and
 * returns the Id of the result from TeamSession.ExportSelection.
 */
using System;
using System.Collections.Generic;
using System.Net;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using CyleNo.Sdk.Utilities;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Api.Wrapper
{
    public class Objects : BaseWrapper
    {
        /// <summary>
        /// The constructor only hands apiCore to BaseWrapper; this class holds no fields of its
        /// own.
        /// </summary>
        public Objects(Core apiCore) : base(apiCore) { }
        public DtoPin GetPin(Guid pinId)
        {
            try { return TeamSession.GetPin(pinId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetPin));
                return null;
            }
        }
        public bool DeletePin(Guid pinId)
        {
            // false means either the session returned false or a call threw.
            try { return TeamSession.DeletePin(pinId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(DeletePin));
                return false;
            }
        }
        /// <summary>
        /// Get hyperlinks of given issueId
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns></returns>
        public List<DtoHyperlink> GetHyperLinks(Guid issueId)
        {
            // An empty list on failure looks the same as an issue without hyperlinks; the
            // distinction is only in the message recorded on APICore.
            try { return TeamSession.GetIssueHyperlinks(issueId); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetHyperLinks));
                return new List<DtoHyperlink>(0);
            }
        }
        /// <summary>
        /// Add a hyperlink to an object specified by objectId
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="hyperLink"></param>
        /// <returns></returns>
        public DtoHyperlink PostIssueHyperlink(Guid objectId, DtoHyperlink hyperLink)
        {
            try { return TeamSession.PostIssueHyperlink(objectId, hyperLink); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PostIssueHyperlink));
                return null;
            }
        }
        public Guid GetDormerioId(Guid objectId)
        {
            // Guid.Empty is the failure value, so a caller cannot tell a failed call from a lookup
            // that itself returned Guid.Empty.
            try { return TeamSession.GetDormerioId(objectId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetDormerioId));
                return Guid.Empty;
            }
        }

        public string GetIfcId(Guid objectId)
        {
            // Failure yields string.Empty rather than null.
            try { return TeamSession.GetIfcId(objectId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetIfcId));
                return string.Empty;
            }
        }
        /// <summary>
        /// Get Teams
        /// </summary>
        /// <returns></returns>
        public List<DtoClientTeam> GetTeams()
        {
            try { return TeamSession.GetTeams(); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetTeams));
                return new List<DtoClientTeam>(0);
            }
        }
        /// <summary>
        /// Set Current team
        /// </summary>
        /// <param name="slugName"></param>
        /// <returns></returns>
        public bool SetCurrentTeam(string slugName)
        {
            // An exception returns false, the same value as a session result of false.
            try { return TeamSession.SetCurrentTeam(slugName); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(SetCurrentTeam));
                return false;
            }
        }
        /// <summary>
        /// Scene for given model (objectId)
        /// </summary>
        /// <param name="objectId">ProjectId or ModelId for the model</param>
        /// <param name="hideElements">if true hide not visible elements</param>
        /// <returns></returns>
        public DtoTopology GetTopology(Guid objectId, bool hideElements = false)
        {
            // hideElements is forwarded as given, and null is returned on failure.
            try { return TeamSession.GetObjectTopology(objectId, hideElements); }
            catch (Exception ex) {
                APICore.AddExceptionMessage(ex, nameof(GetTopology));
                return null;
            }
        }
        public HttpStatusCode PostCache<T>(Guid objectId, string cacheName, T data)
        {
            // data goes to the session as the generic T unchanged; only ConnectionException is
            // caught, so other exceptions reach the caller.
            try { return TeamSession.PostCache(objectId, cacheName, data);}
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, nameof(PostCache));
                return ex.StatusCode;
            }
        }
        public T GetCache<T>(Guid objectId, string cacheName) where T : class, new()
        {
            // The class constraint makes default(T) null, so a failed read returns null rather
            // than a new T despite the new() constraint.
            try { return TeamSession.GetCache<T>(objectId, cacheName); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetCache));
                return default(T);
            }
        }

        public DtoExportObject GetExportObject(Guid exportObjectId)
        {
            try { return TeamSession.GetExportObject(exportObjectId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetExportObject));
                return null;
            }
        }

        public List<DtoExportObjectSelection> GetExportSelections(Guid projectId)
        {
            // Failure returns null here, whereas GetExportedObjects returns an empty list.
            try { return TeamSession.GetExportSelections(projectId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetExportSelections));
                return null;
            }
        }

        public DtoExportObjectSelection GetExportSelection(Guid selectionId)
        {
            try { return TeamSession.GetExportSelection(selectionId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetExportSelection));
                return null;
            }
        }

        /// <summary>
        /// Chooses the selection kind by comparing typeof(T) with five exact types:
        /// List&lt;RevisionElement&gt;, List&lt;Guid&gt;, DtoStructureSelection, DtoFilterSelection
        /// and DtoScene. T comes from the compile-time type at the call site, so a Guid[], or a
        /// List&lt;Guid&gt; passed as object or IEnumerable&lt;Guid&gt;, matches none and returns
        /// Guid.Empty without any session call. For example, CreateSelection(projectId, new
        /// List&lt;Guid&gt;{a, b}) builds an IDs selection with Elements [a, b].
        /// </summary>
        public Guid CreateSelection<T>(Guid projectId, T objects,bool singleUse=false)
        {
            try
            {
                DtoExportObjectSelection selection;
                // Because typeof(T) equals the matched type exactly, each as cast below succeeds
                // for non-null objects, and a null objects is stored as a null member.
                if (typeof(T) == typeof(List<RevisionElement>))
                {
                    selection = new DtoExportObjectSelection(DtoExportObjectSelection.SelectionType.RevisionElements)
                    {
                        ProjectId = projectId,
                        SingleUse = singleUse,
                        RevisionElements = objects as List<RevisionElement>
                    };
                }
                else if (typeof(T) == typeof(List<Guid>))
                {
                    selection = new DtoExportObjectSelection(DtoExportObjectSelection.SelectionType.IDs)
                    {
                        ProjectId = projectId,
                        SingleUse = singleUse,
                        Elements = objects as List<Guid>
                    };
                }
                else if (typeof(T) == typeof(DtoStructureSelection))
                {
                    selection = new DtoExportObjectSelection(DtoExportObjectSelection.SelectionType.Structure)
                    {
                        ProjectId = projectId,
                        SingleUse = singleUse,
                        Structure = objects as DtoStructureSelection
                    };
                }
                else if (typeof(T) == typeof(DtoFilterSelection))
                {
                    selection = new DtoExportObjectSelection(DtoExportObjectSelection.SelectionType.Filters)
                    {
                        ProjectId = projectId,
                        SingleUse = singleUse,
                        Filter = objects as DtoFilterSelection
                    };
                }
                else if (typeof(T) == typeof(DtoScene))
                {
                    selection = new DtoExportObjectSelection(DtoExportObjectSelection.SelectionType.Topology)
                    {
                        ProjectId = projectId,
                        SingleUse = singleUse,
                        Topology = objects as DtoScene
                    };
                }
                else { return Guid.Empty; }
                // Any exception here, including one from reading Id on a null result, returns
                // Guid.Empty.
                var selectionResult = TeamSession.ExportSelection(selection);
                return selectionResult.Id;
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(CreateSelection));
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Deletes the Selection on the server
        /// </summary>
        /// <param name="selectionId"></param>
        /// <returns>True if success, false otherwise.</returns>
        public bool DeleteSelection(Guid selectionId)
        {
            try
            {
                // Only HttpStatusCode.OK counts as success; a 204 NoContent or any other status
                // returns false, as does an exception.
                return TeamSession.DeleteSelection(selectionId) == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(DeleteSelection));
                return false;
            }
        }
        /// <summary>
        /// Get the list of objectIds that are set on the server as selection
        /// </summary>
        /// <param name="selectionId"></param>
        /// <returns></returns>
        public List<Guid> GetExportedObjects(Guid selectionId)
        {
            // Returns an empty list on failure, so to the caller an empty selection and a failed
            // request look alike.
            try { return TeamSession.GetSelectedObjects(selectionId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetExportedObjects));
                return new List<Guid>();
            }
        }
    }
}
