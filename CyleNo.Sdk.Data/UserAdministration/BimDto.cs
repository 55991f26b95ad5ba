/*
 * Carries user-administration data to and from JSON: account and project members, document and
 * group assignments, role and group references, issue rights and password requests. Most types are
 * plain property bags whose JSON names are fixed by JsonProperty attributes, and several omit a
 * key when its value is null or default. UserRoleID is the only type with logic. It keeps the
 * fixed ids of the built-in team, project, document and folder roles, and answers rank questions
 * by comparing against those ids.
 */
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.Messages;
using CyleNo.Sdk.Data.Validation;
using CyleNo.Server.Data.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoRoleMember
    {
        [JsonProperty("userId")]
        public virtual Guid UserId { get; set; }
        /// <summary>
        /// Because of DefaultValueHandling.Ignore, the "access" key is left out whenever Access
        /// holds its type's default value.
        /// </summary>
        [JsonProperty("access", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public RoleAccess Access { get; set; }
    }

    public class DtoIssueRights
    {
        /// <summary>
        /// The JSON key "editableProperties" maps to Properties, so the two names differ.
        /// </summary>
        [JsonProperty("editableProperties")]
        public List<DtoIssueProperty> Properties { get; set; }
        [JsonProperty("actions")]
        public List<string> Actions { get; set; }
    }

    public class DtoIssueProperty
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, "enumValues" is written only when the array is set.
        /// </summary>
        [JsonProperty("enumValues", NullValueHandling = NullValueHandling.Ignore)]
        public string[] EnumValues { get; set; }
    }

    /// <summary>
    /// account member (transport)
    /// </summary>
    public class DtoMember
    {
        public DtoMember() { }
        /// <summary>
        /// Takes over User, Role, Status and Projects by assignment. CompanyId is not taken over
        /// and stays Guid.Empty. A null argument leaves all four properties null instead of
        /// throwing, because every read goes through the ?. operator.
        /// </summary>
        public DtoMember(DtoMember mem)
        {
            this.User = mem?.User; this.Role = mem?.Role; this.Status = mem?.Status; this.Projects = mem?.Projects;
        }

        /// <summary>
        /// JsonIgnore keeps CompanyId out of the JSON in both directions, so a deserialized member
        /// always has Guid.Empty here until code sets it.
        /// </summary>
        [JsonIgnore]
        public Guid CompanyId { get; set; }
        [JsonProperty("user")]
        public DtoUser User { set; get; }
        [JsonProperty("role")]
        [BimConverterNoNulls]

        public string Role { set; get; }
        /// <summary>
        /// The JSON key is "member_status", not "status".
        /// </summary>
        [JsonProperty("member_status")]
        public string Status { set; get; }
        [JsonProperty("projects", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<DtoProjectRoleShort> Projects { get; set; }
    }

    /// <summary>
    /// project member
    /// </summary>
    public class DtoProjectMember
    {
        /// <summary>
        /// The user is sent under the key "member". Group and Groups are omitted when null, so a
        /// member may carry one group, a list of groups, both or neither.
        /// </summary>
        [JsonProperty("member")]
        public virtual DtoUser User { get; set; }
        [JsonProperty("role")]
        public virtual DtoRoleInfo Role { get; set; }
        [JsonProperty("group", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoGroupInfo Group { get; set; }
        [JsonProperty("groups", NullValueHandling = NullValueHandling.Ignore)]
        public virtual List<DtoGroupInfo> Groups { get; set; }
    }

    /// <summary>
    /// document member
    /// </summary>
    public class DtoDocumentMember
    {
        [JsonProperty("member")]
        public virtual DtoShortUser User { get; set; }
        [JsonProperty("role")]
        public virtual DtoRoleInfo Role { get; set; }
    }

    /// <summary>
    /// document members
    /// </summary>
    public class DtoDocumentMembers
    {
        /// <summary>
        /// One role applies to every user in the list.
        /// </summary>
        [JsonProperty("members")]
        public virtual List<DtoShortUser> Users { get; set; }
        [JsonProperty("role")]
        public virtual DtoRoleInfo Role { get; set; }
    }

    /// <summary>
    /// assignment of group to user
    /// </summary>
    public class DtoGroupMember
    {
        [JsonProperty("member")]
        public virtual DtoUser User { get; set; }

        [JsonProperty("group")]
        public virtual DtoSystemGroup Group { get; set; }
    }

    /// <summary>
    /// Has no JSON attributes, so any serialization uses the property names as they stand.
    /// </summary>
    public class UserRoleInfo
    {
        public Guid UserId { get; set; }
        public Guid RoleId { get; set; }
        public string RoleName { get; set; }
        public int Flag { get; set; }
    }
    
    public class RoleUserRightsIDs
    {
        public Guid RoleId { get; set; }
        public Guid UserRightId { get; set; }
    }

    #region Member/Guest -- Overview

    /// <summary>
    /// This summary is also the element type of DtoMember.Projects and of the collections in
    /// TeamMembersProjectsRolesOverview.
    /// </summary>
    public class DtoProjectRoleShort
    {
        [JsonProperty("projectId")]
        public Guid ProjectId { get; set; }
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        [JsonProperty("roleName")]
        public string RoleName { get; set; }
        [JsonProperty("roleId")]
        public Guid RoleId { get; set; }

        /// <summary>
        /// Roles is a public field rather than a property. Newtonsoft.Json still serializes it and
        /// drops the key when it is null.
        /// </summary>
        [JsonProperty("roles", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<Guid, string> Roles;
        
        [JsonProperty("group", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoGroupInfo UserGroup { get; set; }
    }

    public class TeamMembersProjectsRolesOverview
    {
        /// <summary>
        /// Each Guid key maps to a collection of project and role summaries.
        /// </summary>
        public Dictionary<Guid, ICollection<DtoProjectRoleShort>> RolesMapping { get; set; }
    }

    # endregion

    /// <summary>
    /// dto to request for resetting a password
    /// </summary>
    public class DtoResetPasswordRequest
    {
        /// <summary>
        /// the user to reset the password
        /// </summary>
        [JsonProperty("user_id")]        // needed by client
        public string Email { get; set; }

        /// <summary>
        /// the initiator of the forgotten password service
        /// </summary>
        [JsonProperty("creator_user_id", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? SenderId { get; set; }
    }

    /// <summary>
    /// dto to set password
    /// </summary>
    public class DtoSetPasswordRequest
    {
        /// <summary>
        /// new password
        /// </summary>
        [JsonProperty("new")]
        [JsonConverter(typeof(CyleNo.Sdk.Data.Converter.DefaultJsonStringConverter))]
        public string NewPassword { get; set; }
    }

    /// <summary>
    /// dto to request for changing a password
    /// </summary>
    public class DtoChangePasswordRequest : DtoSetPasswordRequest
    {
        /// <summary>
        /// current password
        /// </summary>
        [JsonProperty("old")]
        [JsonConverter(typeof(CyleNo.Sdk.Data.Converter.DefaultJsonStringConverter))]
        public string OldPassword { get; set; }
    }

    /// <summary>
    /// dto for creating a project/document bim role
    /// </summary>
    public class DtoRole
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// role type predifined values:  Team, Project, Guest, Folder, Document
        /// </summary>
        [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Type { get; set; }

        /// <summary>
        /// role rank only used for economical role checks
        /// </summary>
        [JsonProperty("rank", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Rank { get; set; }

        /// <summary>
        /// Always written, since there is no ignore handling. A role built in code is false unless
        /// it is set.
        /// </summary>
        [JsonProperty("customRole")]
        public bool CustomRole { get; set; } = false;

        /// <summary>
        /// DefaultValueHandling.Ignore leaves out a null list. An empty list is still written as
        /// [].
        /// </summary>
        [JsonProperty("resources", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<DtoResourceUserRights> Resources { get; set; }
    }

    /// <summary>
    /// dto for bim role info
    /// </summary>
    public class DtoRoleInfo
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Name { get; set; }

        /// <summary>
        /// This is the only constructor, so callers must give both values. When deserializing,
        /// Newtonsoft.Json binds "id" and "name" to these parameters by name.
        /// </summary>
        public DtoRoleInfo(Guid id, string name)
        {
            this.Id = id;
            this.Name = name;
        }
    }

    public class DtoGroupInfo
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Role is a non-nullable Guid, so NullValueHandling.Ignore never drops it, and an unset
        /// role is written as Guid.Empty.
        /// </summary>
        [JsonProperty("role", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid Role { get; set; }
    }

    /// <summary>
    /// default bim role ids
    /// </summary>
    public class UserRoleID
    {
        /// <summary>
        /// These ids are compared by value in the checks below.
        /// </summary>
        public static readonly Guid AccountOwner = new Guid("2BACA0E4-2EEE-4F7C-BC56-22ED54A1859C"); 
        public static readonly Guid TeamAdmin = new Guid("C2200BB8-430F-456E-8CFA-D23B545C7F2E");
        public static readonly Guid TeamMember = new Guid("D9946CC8-8BD0-4EAE-AEB1-D27B310741D7");
        public static readonly Guid ProjectAdmin = new Guid("a298b28d-9711-4a76-9a7d-910cbf144ee5");
        public static readonly Guid ProjectEditor = new Guid("f11d32e2-30b7-4f81-8a74-2165ecc00cf6");
        public static readonly Guid ProjectViewer = new Guid("a618d075-7e4a-4bde-9d58-d2979696fa96");

        // document roles
        public static readonly Guid DocumentAdmin = new Guid("E32C2A28-C18C-4586-82E5-CB2605111734");
        public static readonly Guid DocumentEditor = new Guid("87BC2788-E895-49A9-8C78-1713687882DD");
        public static readonly Guid DocumentViewer = new Guid("05DCE94C-6E51-4D12-845A-4B45BADD70AC");
        public static readonly Guid DocumentNoDownload = new Guid("7EDFAF75-2D53-4165-80AB-4BCD6AD67E24");
        public static readonly Guid DocumentNoAccess = new Guid("D08FB934-C439-471B-99BE-BC81959FCA02");

        // folder roles
        public static readonly Guid FolderAdmin = new Guid("A124A637-55A4-4E4E-AB24-777D96B320A0");
        public static readonly Guid FolderEditor = new Guid("5FE8F093-0593-4A2A-A259-3292E5EB7691");
        public static readonly Guid FolderViewer = new Guid("CC26DC5A-11CE-4EB2-9A72-D0C969D6A9B8");
        public static readonly Guid FolderNoAccess = new Guid("87FAA024-66D0-4FFE-BD37-5B818D379B69");

        /// <summary>
        /// True only for AccountOwner or TeamAdmin. Guid.Empty returns false at once.
        /// </summary>
        public static bool IsMinimalTeamAdmin(Guid roleId)
        {
            if (roleId == Guid.Empty) return false;
            
            return roleId == AccountOwner || roleId == TeamAdmin;
        }

        /// <summary>
        /// True as soon as any element is AccountOwner or TeamAdmin. A null or empty list gives
        /// false. Duplicates change nothing.
        /// </summary>
        public static bool IsMinimalTeamAdmin(List<Guid> roleIds)
        {
            if (roleIds == null) return false;

            foreach (Guid roleId in roleIds)
            {
                if (roleId == AccountOwner || roleId == TeamAdmin)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Widens the team check by ProjectAdmin. For example, ProjectEditor gives false, while
        /// TeamAdmin gives true.
        /// </summary>
        public static bool IsMinimalProjectAdmin(Guid roleId)
        {
            if (roleId == Guid.Empty) return false;

            return roleId == AccountOwner || roleId == TeamAdmin || roleId == ProjectAdmin;
        }

        /// <summary>
        /// The list form of the project-admin check: true as soon as any element is AccountOwner,
        /// TeamAdmin or ProjectAdmin.
        /// </summary>
        public static bool IsMinimalProjectAdmin(List<Guid> roleIds)
        {
            if (roleIds == null) return false;

            foreach (Guid roleId in roleIds)
            {
                if (roleId == AccountOwner || roleId == TeamAdmin || roleId == ProjectAdmin)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Also accepts ProjectEditor, and has only a list form. ProjectViewer and all document and
        /// folder ids give false.
        /// </summary>
        public static bool IsMinimalProjectEditor(List<Guid> roleIds)
        {
            if (roleIds == null) return false;

            foreach (Guid roleId in roleIds)
            {
                if (roleId == AccountOwner || roleId == TeamAdmin || roleId == ProjectAdmin || roleId == ProjectEditor)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Treats folder roles as ranked FolderAdmin above FolderEditor above FolderViewer. A role
        /// satisfies a need when it is equal to it or ranks higher. For example, needing
        /// FolderViewer with FolderEditor gives true, and needing FolderEditor with FolderViewer
        /// gives false.
        /// </summary>
        public static bool AccessFolderRole(Guid neededAccess, Guid folderRole)
        {
            // Equal ids always pass, even ids that are not folder roles. This is the only way
            // FolderAdmin or FolderNoAccess can be satisfied.
            if (neededAccess == folderRole)
            {
                return true;
            }

            if (neededAccess == FolderEditor)
                if (folderRole == FolderEditor || folderRole == FolderAdmin) return true;


            if (neededAccess == FolderViewer)
                if (folderRole == FolderEditor || folderRole == FolderAdmin || folderRole == FolderViewer) return true;

            return false;
        }
    }
}
