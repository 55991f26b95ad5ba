/*
 * Describes a user group with its members, each member pairing a user id with a group role id.
 * UserGroupRoleId and UserGroupRoleName hold the id and the display name of the group member role.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoUserGroup
    {
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        [JsonProperty("customGroup")]
        public virtual bool CustomGroup { get; set; }

        /// <summary>
        /// Left out of JSON when null, so a group can be sent without its member list.
        /// </summary>
        [JsonProperty("users", NullValueHandling = NullValueHandling.Ignore)]
        public virtual List<UserGroup> Users { get; set; }
    }

    public class UserGroup
    {
        [JsonProperty("user")]
        public virtual Guid User { get; set; }

        [JsonProperty("groupRole")]
        public Guid GroupRole { get; set; }

        public UserGroup()
        {
            // Members default to the group member role, so a member read from JSON without
            // 'groupRole' keeps that role.
            GroupRole = UserGroupRoleId.GroupMember;
        }
    }

    public class UserGroupRoleId
    {
        public UserGroupRoleId()
        {
        }

        [System.ComponentModel.DefaultValue(1)]
        public static readonly Guid GroupMember = new Guid("DA3C04D7-B593-4017-B6C3-4C9EED7699BB");
    }

    public class UserGroupRoleName
    {
        public UserGroupRoleName()
        {
        }

        public static readonly string GroupMember = "Group Member";
    }
}
