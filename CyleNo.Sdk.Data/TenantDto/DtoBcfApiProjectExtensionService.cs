using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Option lists a client may pick from for topics, comments and actions. Every list is null
    /// until set; InitializeDefaultValue fills all but Users, Responsibles and Stage, which stay
    /// null.
    /// </summary>
    public class DtoBcfApiProjectExtensionService
    {
        /// <summary>
        /// List of topic types.
        /// </summary>
        /// <value>The topic type.</value>
        [JsonProperty("topic_type")]
        public List<string> TopicType {get;set;}

        /// <summary>
        /// List of topic statuses.
        /// </summary>
        /// <value>The topic status.</value>
        [JsonProperty("topic_status")]
        public List<string> TopicStatus {get;set;}

        /// <summary>
        /// List of topic Labels.
        /// </summary>
        /// <value>The topic label</value>
        [JsonProperty("topic_label")]
        public List<string> TopicLabel {get;set;}

        /// <summary>
        /// List of snippet types.
        /// </summary>
        /// <value>The snippet.</value>
        [JsonProperty("snippet_type")]
        public List<string> SnippetType {get;set;}

        /// <summary>
        /// List of priorities.
        /// </summary>
        /// <value>The priority.</value>
        [JsonProperty("priority")]
        public List<string> Priority {get;set;}

        /// <summary>
        /// List of users. 
        /// Type of user can be determined from field 'responsible.id_type'.
        /// </summary>
        /// <value>Users.</value>
        [JsonProperty("users")]
        public List<string> Users {get;set;}

        /// <summary>
        /// List of user_id_type
        /// </summary>
        /// <value>The responsibles.</value>
        [JsonProperty("user_id_type")]
        public List<string> Responsibles {get;set;}

        /// <summary>
        /// List of different stages.
        /// </summary>
        /// <value>The stages.</value>
        [JsonProperty("stage")]
        public List<string> Stage {get;set;}

        /// <summary>
        /// List of project actions.
        /// </summary>
        /// <value>The project actions.</value>
        [JsonProperty("project_actions", NullValueHandling = NullValueHandling.Ignore)]
        [CheckIsEnum(typeof(ProjectActionsType), true)]
        public List<string> ProjectActions { get; set; }

        /// <summary>
        /// List of topic actions.
        /// </summary>
        /// <value>The topic actions.</value>
        [JsonProperty("topic_actions", NullValueHandling = NullValueHandling.Ignore)]
        [CheckIsEnum(typeof(TopicActionsType), true)]
        public List<string> TopicActions { get; set; }

        /// <summary>
        /// List of comment actions.
        /// </summary>
        /// <value>The comment actions.</value>
        [JsonProperty("comment_actions", NullValueHandling = NullValueHandling.Ignore)]
        [CheckIsEnum(typeof(CommentActionsType), true)]
        public List<string> CommentActions { get; set; }

        /// <summary>
        /// Initialization default value.
        /// </summary>
        public void InitializeDefaultValue()
        {
            // Enum member names are taken verbatim and in declaration order, so renaming or
            // reordering an IssueType member changes what clients see and send back.
            TopicType = System.Enum.GetNames(typeof(IssueType)).ToList<string>();
            TopicStatus = System.Enum.GetNames(typeof(IssueStatus)).ToList<string>();
            // Fixed labels, not tied to any enum; editing this list changes the defaults offered
            // to every new project.
            TopicLabel = new List<string> {"Architecture", "IT Development", "Management", "Mechanical", "Structural", "MEP"};
            // Extensions carry the leading dot, so comparisons against a file name's extension
            // must keep it.
            SnippetType = new List<string> {".ifc", ".csv", ".pdf", ".xlsx"};
            Priority = System.Enum.GetNames(typeof(IssuePriority)).ToList<string>();
            // The action lists hold exactly the enum names, which keeps the CheckIsEnum checks on
            // these properties satisfied for the default values.
            ProjectActions = System.Enum.GetNames(typeof(ProjectActionsType)).ToList();
            TopicActions = System.Enum.GetNames(typeof(TopicActionsType)).ToList();
            CommentActions = System.Enum.GetNames(typeof(CommentActionsType)).ToList();
        }
    }
}
