/*
 * Picks a bitmap format, PNG (0) or JPEG (1).
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum BitmapType
    {
        png,
        jpg
    }
}
