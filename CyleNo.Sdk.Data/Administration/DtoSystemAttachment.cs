/*
 * Two attachment shapes for system-level objects: a short one with the owning object's id and an
 * optional timestamp, and a full one that extends it with file data.
 */
using System;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Server.Data.Attributes;
namespace CyleNo.Sdk.Data.Administration
{
    public class DtoSystemAttachmentShort : BaseDto
    {
        public virtual Guid ObjectId { get; set; }
        public virtual DateTime? Timestamp { get; set; }
    }

    public class DtoSystemAttachment : DtoSystemAttachmentShort
    {
        [BimConverterNoNulls()]public virtual string FileName { get; set; }
        [BimConverterNoNulls()]
        public virtual string Type { get; set; }
        [BimConverterNoNulls()]
        public virtual string Url { get; set; }
        [BimConverterNoNulls()]
        public virtual string AttachmentType { get; set; }
        /// <summary>
        /// Unlike the neighbouring strings, Attachment carries no BimConverterNoNulls attribute,
        /// and neither does the long Size.
        /// </summary>
        public virtual string Attachment { get; set; }
        [BimConverterNoNulls()] public virtual string Hash { get; set; }
        public virtual long Size { get; set; }
        [BimConverterNoNulls()]
        public virtual string Language { get; set; }
    }
}
