using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Pairs a document reference GUID with its file name. Both fields are serialized even when
    /// null.
    /// </summary>
    public class DtoBcfApiDocumentService
    {
        /// <summary>
        /// GUID generated long value (UUID see also RFC 4122) (BASE64) in file name of document reference
        /// </summary>
        /// <value>The GUID.</value>
        [JsonProperty("guid")]
        public String Guid { get; set; }

        /// <summary>
        /// Document reference filename
        /// </summary>
        /// <value>The filename.</value>
        [JsonProperty("filename")]
        public String Filename { get; set; }
    }

    /// <summary>
    /// Empty base type with no members of its own.
    /// </summary>
    public class DtoBcfApiMarkupViewpointsBase
    {
    }
}
