using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Job
{
    /// <summary>
    /// Import job payload. ReplaceModelData and ImportPartialFileMainJobId are non-nullable, so
    /// their NullValueHandling.Ignore never takes effect. They are always written, as false or the
    /// all-zero Guid when unset. PartialFilesJobIds and ParallelIfcImport are not virtual, unlike
    /// the other members, so a derived class cannot override them. In a partial import the main job
    /// fills CountPartialFiles and PartialFilesJobIds once preparation is done, and each partial
    /// job points back to the main job through ImportPartialFileMainJobId.
    /// </summary>
    public class DtoImportJobData : DtoJobData
    {
        /// <summary>
        /// data needed for temporary import (Attachement) the attachmentId is required
        /// </summary>
        [JsonProperty("attachmentId")]
        public virtual Guid AttachmentId { get; set; }

        /// <summary>
        /// key of the file in the fileservice.
        /// </summary>
        [JsonProperty("fileKey")]
        public virtual string FileKey { get; set; }

        /// <summary>
        /// name of file to import.
        /// </summary>
        [JsonProperty("fileName")]
        public virtual string FileName { get; set; }

        /// <summary>
        /// original filename to import.
        /// </summary>
        [JsonProperty("filePath")]
        public virtual string FilePath { get; set; }

        /// <summary>
        /// extension of file to import.
        /// </summary>
        [JsonProperty("fileExtension")]
        public virtual string FileExtension { get; set; }

        /// <summary>
        /// this flag indicates, if the file should be unzipped before processing. Internal use only for reimport from log
        /// </summary>
        [JsonProperty("fileZipped")]
        public virtual bool FileZipped { get; set; }

        /// <summary>
        /// the cross authentication token that is attached as a QueryParameter to the file url, and that is needed as a shared secret for downloading by the IFC preprocessor.
        /// </summary>
        [JsonProperty("crossToken")]
        public virtual string CrossToken { get; set; }

        /// <summary>
        /// Id of the attachment that contains the import file.
        /// </summary>
        [JsonProperty("attachmentLogId")]
        public virtual Guid AttachmentLogId { get; set; }

        /// <summary>
        /// the original url that is assiciated with the attachment. Internal use only! Used for Investigations.
        /// </summary>
        [JsonProperty("attachmentLogUrl")]
        public virtual string AttachmentLogUrl { get; set; }

        /// <summary>
        /// the hash of the import file (used internally)
        /// </summary>
        [JsonProperty("hash")]
        public virtual string Hash { get; set; }

        /// <summary>
        /// replace the Data in Model with the Versiondata. Ignore CheckType and runs always allways the Checkin in all case
        /// </summary>
        [JsonProperty("replaceModelData", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool ReplaceModelData { get; set; }

        /// <summary>
        /// Prepare the Files for partial imports.
        /// </summary>
        [JsonProperty("preparePartialFiles", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? PreparePartialFiles { get; set; }

        /// <summary>
        /// import files created from prepare partial import.
        /// </summary>
        [JsonProperty("importPartialFile", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? ImportPartialFile { get; set; }

        /// <summary>
        /// job id of the main job when the file is imported as partial file.
        /// </summary>
        [JsonProperty("importPartialFileMainJobId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid ImportPartialFileMainJobId { get; set; }

        /// <summary>
        /// count partial Files on main job after prepare is done.
        /// </summary>
        [JsonProperty("countPartialFiles", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? CountPartialFiles { get; set; }

        /// <summary>
        /// partial file job id's on main job after prepare is done.
        /// </summary>
        [JsonProperty("partialFilesJobIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> PartialFilesJobIds { get; set; }

        /// <summary>
        /// Use the new import (since 2022/06), resp. the new logic for splitting the import into several smaller modules and run them in parallel
        /// </summary>
        [JsonProperty("parallelIfcImport", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ParallelIfcImport { get; set; }
    }
}
