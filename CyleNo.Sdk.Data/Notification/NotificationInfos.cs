using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Notification
{
    /// <summary>
    /// What a project hub listener registers for.
    /// </summary>
    public class ProjectHubConnectionInfo
    {
        [JsonProperty("teamId")]
        public Guid TeamId { get; set; }

        [JsonProperty("projectId")]
        public Guid ProjectId { get; set; }
    }

    /// <summary>
    /// Who made a change in a project: user, client and application.
    /// </summary>
    public abstract class ProjectHubChangeInfo
    {
        [JsonProperty("projectId")]
        public Guid ProjectId { get; set; }

        [JsonProperty("authorId")]
        public Guid AuthorId { get; set; }

        [JsonProperty("clientId")]
        public Guid? ClientId { get; set; }

        [JsonProperty("applicationId")]
        public Guid? ApplicationId { get; set; }

        [JsonProperty("changeType")]
        public string ChangeType { get; set; }
    }

    public class ProjectHubItemChangedInfo : ProjectHubChangeInfo
    {
        [JsonProperty("objectId")]
        public Guid ObjectId { get; set; }
    }

    public class ProjectIssueChangedInfo : ProjectHubChangeInfo
    {
        [JsonProperty("issueId")]
        public Guid IssueId { get; set; }
    }

    public class ProjectLockChangedInfo : ProjectHubChangeInfo
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("objectIds")]
        public List<Guid> ObjectIds { get; set; }
    }

    /// <summary>
    /// How far the import of a model file has come.
    /// </summary>
    public class ImportProgressReport
    {
        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("percentage")]
        public int Percentage { get; set; }
    }
}
