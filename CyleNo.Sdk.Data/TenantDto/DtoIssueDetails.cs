/*
 * Groups an issue's comments, hyperlinks, attachments, pins and thumbnail streams into one object;
 * the constructor stores the given list references as they are, so null arguments stay null and
 * later changes to those lists show through here.
 */
using System.Collections.Generic;
using System.IO;

namespace CyleNo.Sdk.Data.TenantDto
{
    public sealed class DtoIssueDetails
    {
        public DtoIssueDetails(List<DtoComment> comments, List<DtoHyperlink> hyperlinks, List<DtoAttachment> attachments, List<DtoProblemPin> pins, List<MemoryStream> thumbnails)
        {
            Comments = comments;
            Hyperlinks = hyperlinks;
            Attachments = attachments;
            Pins = pins;
            Thumbnails = thumbnails;
        }
        
        public List<DtoComment> Comments { get; set; }
        
        public List<DtoHyperlink> Hyperlinks { get; set; }
        
        public List<DtoAttachment> Attachments { get; set; }
        
        public List<DtoProblemPin> Pins { get; set; }
        
        public List<MemoryStream> Thumbnails { get; set; }
    }
}
