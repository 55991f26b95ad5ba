/*
 * Names three project actions: update, createTopic and createDocument, numbered 0 to 2.
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum ProjectActionsType
    {
        update,
        createTopic,
        createDocument
    }
}
