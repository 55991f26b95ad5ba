namespace CyleNo.Sdk.Data.TenantDto
{
    using CyleNo.Sdk.Data.Validation;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Klasse ist ein Dto für Topic Basisdato in Und out bcfversion = 2.1
    /// </summary>
    public class DtoBcfApiAuthorization
    {
        /// <summary>
        /// <code class="swift">[String]</code><br /> <br />
        /// <code>v2.1</code>
        /// </summary>
        [JsonProperty("topic_actions", NullValueHandling = NullValueHandling.Ignore)]
        [CheckIsEnum(typeof(TopicActionsType), true)]
        public List<string> TopicActions { get; set; }

        /// <summary>
        /// <code class="swift">[String]</code><br /> <br />
        /// <code>v2.1</code>
        /// </summary>
        [JsonProperty("topic_status", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> TopicStatus { get; set; }
    }

    /// <summary>
    /// Project-level authorization; each entry must match a ProjectActionsType value, as checked by
    /// CheckIsEnum.
    /// </summary>
    public class DtoBcfApiAuthorizationProject
    {
        /// <summary>
        /// <code class="swift">[String]</code><br /> <br />
        /// <code>v2.1</code>
        /// </summary>
        [JsonProperty("project_actions", NullValueHandling = NullValueHandling.Ignore)]
        [CheckIsEnum(typeof(ProjectActionsType), true)]
        public List<string> ProjectActions { get; set; }
    }

    /// <summary>
    /// Snippet data is not directly linked to the topic. The link via the guid.
    /// </summary>
    public class DtoBcfApiBimSnippet
    {
        /// <summary>
        /// Type of the snippet; e.g. SchedulingId or MaterialNumber
        /// </summary>
        [JsonProperty("snippet_type")]
        public string SnippetType { get; set; }

        /// <summary>
        /// Indicates if there is someting wrong with the reference.
        /// </summary>
        [JsonProperty("is_external")]
        public bool IsExternal { get; set; }

        /// <summary>
        /// Reference to the snippet e.g. a URL
        /// </summary>
        [JsonProperty("reference")]
        public string Reference { get; set; }

        /// <summary>
        /// URL of the schema
        /// </summary>
        [JsonProperty("reference_schema")]
        public string ReferenceSchema { get; set; }
    }

    /// <summary>
    /// Base markup  topic class
    /// </summary>
    public class DtoBcfApiMarkupTopicBase : DtoBcfApiBaseDto
    {
        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("topic_type", NullValueHandling = NullValueHandling.Ignore)]
        public string TopicType { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("topic_status", NullValueHandling = NullValueHandling.Ignore)]
        public string TopicStatus { get; set; }

        /// <summary>
        /// <code class="swift">[String]</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("reference_links", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> ReferenceLink { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("priority", NullValueHandling = NullValueHandling.Ignore)]
        public string Priority { get; set; }

        /// <summary>
        /// <code class="swift">Int!</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("index", NullValueHandling = NullValueHandling.Ignore)]
        public int? Index { get; set; }

        /// <summary>
        /// <code class="swift">[String]</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("labels", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Labels { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("assigned_to", NullValueHandling = NullValueHandling.Ignore)]
        public string AssignedTo { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("stage", NullValueHandling = NullValueHandling.Ignore)]
        public string Stage { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// Header data for BIM application links, some information about the BIM format
        /// </summary>
        [JsonProperty("bim_snippet", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiBimSnippet BimSnippet { get; set; }

        /// <summary>
        /// <code class="swift">Date</code><br /> <br /> <em>v2.1</em>, <code>MarkupTopicGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("due_date", NullValueHandling = NullValueHandling.Ignore)]
        public string DueDate { get; set; }

        /// <summary>
        /// Liste der Topic-Events
        /// </summary>
        [JsonProperty("dto_node_markup_topic_events", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiTopicEventService> DtoNodeMarkupTopicEvents = null;
    }

    /// <summary>
    /// MarkupTopic Class für Und Out BCFversion 2.1
    /// </summary>
    public class DtoBcfApiMarkupTopicGet : DtoBcfApiMarkupTopicBase
    {
        /// <summary>
        /// <code class="swift">Date!</code><br /> <br /> <em>v2.1</em>
        /// </summary>
        [JsonProperty("creation_date")]
        public string CreationDate { get; set; }

        /// <summary>
        /// <code class="swift">String!</code><br /> <br /> <em>v2.1</em>
        /// </summary>
        [JsonProperty("creation_author")]
        public string CreationAuthor { get; set; }

        /// <summary>
        /// <code class="swift">Date</code><br /> <br /> <em>v2.1</em>
        /// </summary>
        [JsonProperty("modified_date", NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedDate { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>
        /// </summary>
        [JsonProperty("modified_author", NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedAuthor { get; set; }

        /// <summary>
        /// Authorization class für Topic
        /// </summary>
        [JsonProperty("authorization", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiAuthorization Authorization { get; set; }
    }

    /// <summary>
    /// MarkupHeaderBase Klasse
    /// </summary>
    public class DtoBcfApiMarkupHeaderBase : DtoBcfApiBaseErrorMsgDto
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public DtoBcfApiMarkupHeaderBase()
        {
            // Starts with an empty list so callers can add header files without checking for null.
            HeaderFiles = new List<DtoBcfMarkupHeaderFile>();
        }

        /// <summary>
        /// Carries no JsonProperty attribute, so Json.NET uses the member name HeaderFiles as is.
        /// </summary>
        public List<DtoBcfMarkupHeaderFile> HeaderFiles { get; set; }
    }

    /// <summary>
    /// In- und Out
    /// </summary>
    public class DtoBcfMarkupHeaderFile
    {
        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("ifc_project", NullValueHandling = NullValueHandling.Ignore)]
        public string IfcProject { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("file_name", NullValueHandling = NullValueHandling.Ignore)]
        public string Filename { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
        public string Date { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("reference", NullValueHandling = NullValueHandling.Ignore)]
        public string Reference { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>, <code>MarkupGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("ifc_spatial_structure_element", NullValueHandling = NullValueHandling.Ignore)]
        public string IfcSpatialStructureElement { get; set; }

        /// <summary>
        /// in BCF Dokument nicht vorhandenes Feld zur Fehlermeldung (intern)
        /// </summary>
        [JsonIgnore]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// A public field marked JsonIgnore, so it is never serialized.
        /// </summary>
        [JsonIgnore]
        public object isExternal = null;
    }

    /// <summary>
    /// Klasse beschreibt Co
    /// </summary>
    public class DtoBcfApiMarkupCommentBase
    {
        /// <summary>
        /// <code class="swift">Guid!</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("guid")]
        public string Guid { get; set; }

        /// <summary>
        /// <code class="swift">String!</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// <code class="swift">[String]</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("viewpoint_guid", NullValueHandling = NullValueHandling.Ignore)]
        public string ViewpointGuid { get; set; }

        /// <summary>
        /// <code class="swift">[String]</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("reply_to_comment_guid", NullValueHandling = NullValueHandling.Ignore)]
        public string ReplyToCommentGuid { get; set; }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public DtoBcfApiMarkupCommentBase() { }

        /// <summary>
        /// Copy constructor for the four shared comment fields; a null source leaves them unset.
        /// </summary>
        public DtoBcfApiMarkupCommentBase(DtoBcfApiMarkupCommentBase basedtodata)
        {
            if (basedtodata == null)
            {
                return;
            }
            Guid = basedtodata.Guid;
            Comment = basedtodata.Comment;
            ViewpointGuid = basedtodata.ViewpointGuid;
            ReplyToCommentGuid = basedtodata.ReplyToCommentGuid;
        }
    }

    /// <summary>
    /// Klasse beschreibt Co
    /// </summary>
    public class DtoBcfApiMarkupCommentGet : DtoBcfApiMarkupCommentBase
    {
        /// <summary>
        /// <code class="swift">Date!</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        /// <summary>
        /// <code class="swift">String!</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("author")]
        public string Author { get; set; }

        /// <summary>
        /// <code class="swift">Guid</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("topic_guid")]
        public string TopicGuid { get; set; }

        /// <summary>
        /// <code class="swift">Date</code><br /> <br /> <em>v2.1</em>, <code>MarkupCommentGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("modified_date", NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedDate { get; set; }

        /// <summary>
        /// <code class="swift">String</code><br /> <br /> <em>v2.1</em>,
        /// <code>MarkupCommentGet Auszug</code>
        /// </summary>
        [JsonProperty("modified_author", NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedAuthor { get; set; }

        /// <summary>
        /// Authorization class für Topic
        /// </summary>
        [JsonProperty("authorization", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiAuthorization Authorization { get; set; }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public DtoBcfApiMarkupCommentGet() { }
        /// <summary>
        /// Ctor mit Werten aus BasicCommennt
        /// </summary>
        /// <param name="basedtodata">Comment base data</param>
        public DtoBcfApiMarkupCommentGet(DtoBcfApiMarkupCommentBase basedtodata) : base(basedtodata) { }
    }

    /// <summary>
    /// Related Topic list ist Teil von Viewpoint out
    /// </summary>
    public class DtoBcfApiMarkupRelatedTopic
    {
        /// <summary>
        /// <code class="swift">GUID, nicht Null</code><br /> <br /> <em>v2.1</em>,
        /// <code>MarkupViewpointGet Auszug</code>
        /// </summary>
        [JsonProperty("related_topic_guid")]
        public string RelatedTopicGuid { get; set; }
    }

    /// <summary>
    /// EventAction Klasse
    /// </summary>
    public class DtoBcfApiEventAction
    {
        /// <summary>
        /// type
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// value
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Klasse for Event
    /// </summary>
    public class DtoBcfApiTopicEventService
    {
        /// <summary>
        /// topic_guid
        /// </summary>
        [JsonProperty("topic_guid")]
        public string TopicGuid { get; set; }

        /// <summary>
        /// date
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        /// <summary>
        /// author
        /// </summary>
        [JsonProperty("author")]
        public string Author { get; set; }

        /// <summary>
        /// list of DtoBcfApiEventAction
        /// </summary>
        [JsonProperty("events", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiEventAction> Events { get; set; }
    }

    /// <summary>
    /// Klasse for Event
    /// </summary>
    public class DtoBcfApiCommentEventService : DtoBcfApiTopicEventService
    {
        /// <summary>
        /// comment_guid
        /// </summary>
        [JsonProperty("comment_guid")]
        public string CommentGuid { get; set; }
    }

    /// <summary>
    /// Klasse is ProjectService Base
    /// </summary>
    public class DtoBcfApiProjectServiceBase
    {
        /// <summary>
        /// <code class="swift">String!</code><br /> <br /> <em>v2.1</em>, <code>ProjectGet
        /// Auszug</code>
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Klasse is ProjectService
    /// </summary>
    public class DtoBcfApiProjectServiceGet : DtoBcfApiProjectServiceBase
    {
        /// <summary>
        /// <code class="swift">Guid!</code><br /> <br /> <em>v2.1</em>,
        /// <code>ProjectGet Auszug</code>
        /// </summary>
        [JsonProperty("project_id")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Authorization project
        /// </summary>
        [JsonProperty("authorization", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiAuthorizationProject Authorization { get; set; }
    }
}
