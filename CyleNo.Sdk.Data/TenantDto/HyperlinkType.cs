/*
 * Tags a hyperlink as None (0) or Attachment (1).
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum HyperlinkType
    {
        None, Attachment
    }
}
