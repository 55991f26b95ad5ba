/*
 * Names two comment actions: update (0) and delete (1).
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum CommentActionsType
    {
        update,
        delete
    }
}
