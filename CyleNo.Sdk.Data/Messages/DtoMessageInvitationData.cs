using Newtonsoft.Json;
using System.Collections.Generic;
using CyleNo.Sdk.Data.UserAdministration;

namespace CyleNo.Sdk.Data.Messages
{
    /// <summary>
    /// transfer object to represent the Message to invite an User
    /// Note: this is not a Dto!
    /// </summary>
    public class DtoMessageInvitationData
    {

        /// <summary>
        /// the text of the invitation
        /// </summary>
        [JsonPropertyAttribute("text")]
        public string Text { get; set; }

        /// <summary>
        /// provides the list of DtoProjectRoleShort
        /// </summary>
        [JsonPropertyAttribute("projects")]
        public List<DtoProjectRoleShort> Projects { get; set; }

    }
}
