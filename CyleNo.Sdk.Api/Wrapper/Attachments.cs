/*
 * Wraps the team session's attachment calls for a related object: listing, downloading, uploading,
 * replacing and deleting. Each public method catches exceptions, passes them to the core's
 * exception handling and returns an empty list, null or false instead. Uploads can place a file in
 * a named document folder. DocumentFolder resolves that name by searching the project's first
 * document-folder structure with SearchItem, falling back to Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Utilities;

namespace CyleNo.Sdk.Api.Wrapper
{
    public class Attachments : BaseWrapper
    {
        public Attachments(Core apiCore) : base(apiCore)
        {
            
        }
       /// <summary>
        /// Method gets a list of attachments belonging to the object (IssueGuid)
        /// </summary>
        /// <param name="issueId"></param>
        /// <returns>List of objects of class DtoAttachment </returns>
        public List<DtoAttachment> GetAttachments(Guid issueId)
        {
            try
            {
                return TeamSession.GetObjectAttachments(issueId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetAttachments");
                return new List<DtoAttachment>(0);
            }
        }

        public List<DtoAttachment> GetAttachments(Guid objectId, List<AttachmentType> types, bool projectOnly = false)
        {
            try
            {
                // Builds the query string from the filters, joining parts with '&'. For types A
                // and B with projectOnly set, it becomes
                // "attachmentType=A&attachmentType=B&projectOnly=true". An empty list with
                // projectOnly false leaves arg null, so GetObjectAttachments is called with null.
                string arg = null;
                foreach (var type in types)
                {
                    if (arg != null)
                        arg += "&";
                    arg += "attachmentType=" + type.ToString();
                }
                // projectOnly is added only when true; false is expressed by leaving the parameter
                // out.
                if(projectOnly)
                {
                    if (arg != null)
                        arg += "&";
                    arg += "projectOnly=true";
                }
                return TeamSession.GetObjectAttachments(objectId, arg);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetAttachments");
                return new List<DtoAttachment>(0);
            }
        }

        /// <summary>
        /// Method gets an attachment document from the CyleNo-Webservice. The Attachment is defined by its guid
        /// </summary>
        /// <param name="attachmentGuid"></param>
        /// <returns>data of attachment in byte[]</returns>
        public byte[] DownloadAttachment(Guid attachmentGuid)
        {
            try
            {
                return TeamSession.GetAttachmentData(attachmentGuid);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "DownloadAttachment");
                return null;
            }
        }

        /// <summary>
        /// Method uploads an attachment document to the Databasis. Therefor it needs:
        /// </summary>
        /// <param name="relatedObjectId">Guid of the related CyleNo-Dto-Object</param>
        /// <param name="filename">Full file name e.g C:\Temp\Test.pdf</param>
        /// <param name="name">name of the attachment, taken from the filename if not given</param>
        /// <param name="documentFolder"></param>
        /// <param name="data">data of attachment</param>
        /// <returns>the stored attachment</returns>
        public DtoAttachment UploadAttachment(Guid relatedObjectId, string filename, byte[] data, string name = null, string documentFolder = null)
        {
            // Stays null when any step fails, so callers get null on error.
            DtoAttachment attachment = null;
            try
            {
                // Without an explicit name, the file's name part is used, e.g. "C:\Temp\Test.pdf"
                // gives "Test.pdf". An explicit name, even an empty one, is kept as given.
                if (name == null)
                {
                    FileInfo fileInfo = new FileInfo(filename);
                    name = fileInfo.Name;
                }
                // relatedObjectId is passed as the project id for the folder lookup. With no
                // folder name or no match, folderId is Guid.Empty.
                Guid folderId = DocumentFolder(relatedObjectId, documentFolder);
                attachment = TeamSession.PostObjectAttachment(relatedObjectId, filename, name, data, folderId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UploadAttachment");
            }
            return attachment;
        }
        /// <summary>
        /// Uses the same folder lookup as the overload above, but posts the attachment with an
        /// explicit attachment type and no separate display name.
        /// </summary>
        public DtoAttachment UploadAttachment(Guid relatedObjectId, string filename, byte[] data, AttachmentType type, string documentFolder = null)
        {
            try
            {
                Guid folderId = DocumentFolder(relatedObjectId, documentFolder);
                return TeamSession.PostAttachment(relatedObjectId, filename, data, type, folderId)  ;
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UploadAttachment");
                return null;
            }
        }
        public DtoAttachment UpdateAttachment(Guid attachmentId, byte[] data, string documentFolder = null)
        {
            try
            {
               return TeamSession.UpdateAttachment(attachmentId, data);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UpdateAttachment");
                return null;
            }
        }

        /// <summary>
        /// Method to delete the attachment defined by guid of database table entry
        /// </summary>
        /// <param name="attachmentGuid">Guid of database table entry</param>
        /// <returns>true if the attachment was deleted</returns>
        public bool DeleteAttachment(Guid attachmentGuid)
        {
            try
            {
                return TeamSession.DeleteAttachment(attachmentGuid);

            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "DeleteAttachment");
                return false;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search through the structure tree. A node is checked before its
        /// children, siblings are visited in order, and the first node whose Name equals the given
        /// name exactly (case-sensitive) wins. Guid.Empty means no match, and a recursive call also
        /// returns it when nothing is found below.
        /// </summary>
        private Guid SearchItem(IEnumerable<DtoTopologyStructure> children, string name)
        {
            foreach (var child in children)
            {
                if (child.Name.Equals(name))
                    return child.Id;
                // Leaf nodes, whose Children is null or empty, are not descended into.
                if (child.Children == null || !child.Children.Any()) continue;
                var result = SearchItem(child.Children, name);
                // A non-empty result from a subtree stops the search; otherwise the next sibling
                // is tried.
                if (result != Guid.Empty)
                    return result;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Resolves a folder name to a structure node id. It returns Guid.Empty when no name is
        /// given, when the project has no document-folder structure, when the name is not found, or
        /// when any call throws.
        /// </summary>
        private Guid DocumentFolder(Guid projectId, string name)
        {
            Guid structureId = Guid.Empty;
            if (string.IsNullOrEmpty(name))
                return structureId;
            try
            {
                var structures = TeamSession.GetProjectStructures(projectId, "DocumentFolder");
                // Only the first document-folder structure returned is searched; any further ones
                // are ignored.
                if (structures != null && structures.Count > 0)
                {
                    var topology = TeamSession.GetStructureTopology(structures[0].Id);
                    // If the topology's Children is null, Any throws and the catch below returns
                    // Guid.Empty.
                    return topology != null && topology.Children.Any() ?  SearchItem(topology.Children, name) : structureId;
                }
            }
            catch (Exception ex)
            {
                return structureId;
            }
            return structureId;
        }

    }
}
