using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Job
{
    /// <summary>
    /// Export job payload. The nullable option fields are left out of the JSON when null, but the
    /// Guid and string fields are always written. An unset Guid goes out as the all-zero value and
    /// an unset string as null. Note that the JSON key for IfcFileTypeExport ends with a trailing
    /// space, so renaming or trimming it changes the wire name that readers must match.
    /// </summary>
    public class DtoExportJobData : DtoJobData
    {
        /// <summary>
        /// Gets the selection ID.
        /// </summary>
        [JsonProperty("selectionId")]
        public virtual Guid SelectionId { get; set; }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        [JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string FileName { get; set; }

        /// <summary>
        /// Gets the IFC file type export.
        /// </summary>
        [JsonProperty("IfcFileTypeExport ", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? IfcFileTypeExport { get; set; }

        /// <summary>
        /// Gets the cross token.
        /// </summary>
        [JsonProperty("crossToken")]
        public virtual string CrossToken { get; set; }

        /// <summary>
        /// Gets the attachment id.
        /// </summary>
        [JsonProperty("attachmentId")]
        public virtual Guid AttachmentId { get; set; }

        /// <summary>
        /// Gets the attachment URL.
        /// </summary>
        [JsonProperty("attachmentUrl")]
        public virtual string AttachmentUrl { get; set; }

        /// <summary>
        /// Gets the export status.
        /// </summary>
        [JsonProperty("exportStatus")]
        public virtual IfcAttachmentExportStatus ExportStatus { get; set; }

        /// <summary>
        /// Gets the user id.
        /// </summary>
        [JsonProperty("userId")]
        public virtual Guid UserId { get; set; }

        /// <summary>
        /// Gets the revision.
        /// </summary>
        [JsonProperty("revision", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? Revision { get; set; }

        /// <summary>
        /// remove temporary file
        /// </summary>
        [JsonProperty("tempFileDelete", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? TempFileDelete { get; set; }

        /// <summary>
        /// Export empty Properties
        /// </summary>
        [JsonProperty("emptyPropertyExport", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? EmptyPropertyExport { get; set; }

        /// <summary>
        /// convert property sets
        /// </summary>
        [JsonProperty("propertySetExport", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? PropertySetExport { get; set; }

        /// <summary>
        /// indicates if the job is temporary for Mesh export the viewer
        /// </summary>
        [JsonProperty("temporary", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? Temporary { get; set; }

        /// <summary>
        /// difficulty in percent for ProzessBar
        /// </summary>
        [JsonProperty("difficulty", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? Difficulty { get; set; }
    }
}
