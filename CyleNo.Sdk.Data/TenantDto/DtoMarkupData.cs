using System.Collections.Generic;
using System.IO;

namespace CyleNo.Sdk.Data.TenantDto
{
    // Data Transfer class for measining and issue tool. Only for internal purpose.
    // no changes for REST-API
    public class DtoBcfApiMarkupData
    {
        /// <summary>
        /// Header part of a markup; all parts start null and are set by whoever fills the
        /// container.
        /// </summary>
        public DtoBcfApiMarkupHeaderBase DtoNodeMarkupHeader = null;

        /// <summary>
        /// Null means not supplied, which differs from an empty list.
        /// </summary>
        public List<DtoBcfApiMarkupRelatedTopic> DtoNodeMarkupRelatedTopics = null;

        /// <summary>
        /// Null until document references are supplied.
        /// </summary>
        public List<DtoBcfApiMarkupDocumentReference> DtoNodeMarkupDocumentReferences = null;

        /// <summary>
        /// Null until comment events are supplied.
        /// </summary>
        public List<DtoBcfApiCommentEventService> DtoNodeMarkupCommentsEvents = null;
    }

    /// <summary>
    /// Input side adds topic, comments and an optional uploaded file to the shared markup parts.
    /// </summary>
    public class DtoBcfApiMarkupDataInput : DtoBcfApiMarkupData
    {
        /// <summary>
        /// Topic as received; null when no topic was supplied.
        /// </summary>
        public DtoBcfApiMarkupTopicBase DtoNodeMarkupTopicIn = null;

        /// <summary>
        /// Comments as received, in the same type the output side uses.
        /// </summary>
        public List<DtoBcfApiMarkupCommentGet> DtoNodeMarkupCommentsIn = null;

        /// <summary>
        /// only for uploaded measurement sets by REST service
        /// </summary>
        public MemoryStream DtoNodeMarkupFileAsStreamIn = null;
    }

    /// <summary>
    /// Output side mirrors the input side but carries the topic in its read (Get) form.
    /// </summary>
    public class DtoBcfApiMarkupDataOutput : DtoBcfApiMarkupData
    {
        /// <summary>
        /// Topic in read form; null until filled.
        /// </summary>
        public DtoBcfApiMarkupTopicGet DtoNodeMarkupTopicOut = null;

        /// <summary>
        /// Comments in read form; null until filled.
        /// </summary>
        public List<DtoBcfApiMarkupCommentGet> DtoNodeMarkupCommentsOut = null;
    }
}
