using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Document reference as read from or written to markup. Only Guid is always serialized; the
    /// other fields are omitted from the JSON when null.
    /// </summary>
    public class DtoBcfApiMarkupDocumentReference
    {
        /// <summary>
        /// GUID generated long value (UUID see also RFC 4122) (BASE64) in file name of document reference
        /// </summary>
        /// <value>The GUID.</value>
        [JsonProperty("guid")]
        public String Guid { get; set; }

        /// <summary>
        /// GUID generated long value (UUID, see also RFC 4122) (BASE64) in document element referenced in header documentreference.
        /// </summary>
        /// <value>The document GUID.</value>
        [JsonProperty("document_guid", NullValueHandling = NullValueHandling.Ignore)]
        public String DocumentGuid { get; set; }

        /// <summary>
        /// URL linking to resource (absolute or relative)
        /// </summary>
        /// <value>The URL.</value>
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public String Url { get; set; }

        /// <summary>
        /// Reference description
        /// </summary>
        /// <value>The description.</value>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public String Description { get; set; }
    }
}
