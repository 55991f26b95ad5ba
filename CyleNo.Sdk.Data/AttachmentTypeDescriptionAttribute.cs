using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data
{
    /// <summary>
    /// Gives an AttachmentType its Guid and whether it is shown to users.
    /// </summary>
    public class AttachmentTypeDescriptionAttribute : GuidTypeDescriptionAttribute
    {
        public AttachmentCategory Category { get; }

        public AttachmentTypeDescriptionAttribute(string guid, AttachmentCategory category) : base(guid)
        {
            Category = category;
        }
    }
}
