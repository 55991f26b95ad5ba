/*
 * Names eight topic actions, from update through createComment and createViewpoint to delete,
 * numbered 0 to 7.
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum TopicActionsType
    {
        update,
        updateBimSnippet,
        updateRelatedTopics,
        updateDocumentReferences,
        updateFiles,
        createComment,
        createViewpoint,
        delete
    }
}
