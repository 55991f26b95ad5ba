/*
 * Holds fixed role identifiers and document and folder role names for user administration, plus an
 * exception for a name that already exists in the database.
 */
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public static class UserRoleProjectForTeamMember
    {
        public static List<Guid> ProjectUserRole
        {
            // Each read builds a fresh list from the UserRoleID values, so a caller can add or
            // remove entries without changing what the next caller sees.
            get => new List<Guid>(){ UserRoleID.AccountOwner, UserRoleID.ProjectEditor, UserRoleID.ProjectAdmin, UserRoleID.TeamAdmin };
        }
    }
    public class UserRoleName
    {
        public const string DocumentAdmin = "Document_Admin";
        public const string DocumentEditor = "Document_Editor";
        public const string DocumentViewer = "Document_Viewer";
        public const string DocumentNoDownload = "Document_NoDownload";
        public const string DocumentNoAccess = "Document_NoAccess";
        public const string FolderAdmin = "Folder_Admin";
        public const string FolderEditor = "Folder_Editor";
        public const string FolderViewer = "Folder_Viewer";
        public const string FolderNoAccess = "Folder_NoAccess";
    }
    /// <summary>
    /// Name is already present in database
    /// </summary>
    public class NameIsAlreadyDefined : Exception
    {
        /// <summary>
        /// Passes the message straight to Exception and carries no other data.
        /// </summary>
        public NameIsAlreadyDefined(string msg) : base(msg)
        {}
    }
}
