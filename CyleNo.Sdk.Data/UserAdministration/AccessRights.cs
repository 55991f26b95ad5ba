/*
 * Orders access from Deny (0) through View and Edit to Admin (3).
 */
namespace CyleNo.Sdk.Data.UserAdministration
{
    public enum AccessRights
    {
        Deny,
        View,
        Edit,
        Admin
    }
}
