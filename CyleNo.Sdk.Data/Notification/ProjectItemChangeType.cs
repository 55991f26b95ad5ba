/*
 * Lists the kinds of change reported for a project item, grouped by what changed (structures,
 * topology, attachments, slides, issues, workflows, overlays and more), mostly as created, updated
 * and deleted variants.
 */
namespace CyleNo.Sdk.Data.Notification
{
    public enum ProjectItemChangeType
    {
        UNKNOWN,
        STRUCTURE_CREATED,
        STRUCTURE_UPDATED,
        STRUCTURE_DELETED,
        PROJECT_STRUCTURES_DELETED,
        STRUCTURE_TRIGGERED,


        /// <summary>
        /// The explicit 11 leaves 6 to 10 unused and pins this block to 11 through 48. Up to five
        /// members fit after STRUCTURE_TRIGGERED, but a sixth would share 11 with this one.
        /// Inserting a member below renumbers every later member.
        /// </summary>
        TOPOLOGY_ITEM_CREATED = 11,
        TOPOLOGY_ITEM_UPDATED,
        TOPOLOGY_ITEM_DELETED,
        TOPOLOGY_UPDATED_BY_IMPORT,
        ATTACHMENT_CREATED,
        ATTACHMENT_MODIFIED,
        ATTACHMENT_DELETED,
        MODEL_MODIFIED,
        SLIDESHOW_CREATED,
        SLIDESHOW_UPDATED,
        SLIDESHOW_DELETED,
        SLIDE_CREATED,
        SLIDE_UPDATED,
        SLIDE_DELETED,
        COMMENT_CREATED,
        COMMENT_DELETED,
        ATTACHMENTLINK_CREATED,
        ATTACHMENTLINK_DELETED,
        HYPERLINK_CREATED,
        HYPERLINK_DELETED,
        SCENE_CREATED,
        SCENE_UPDATED,
        SCENE_DELETED,
        ISSUE_CREATED,
        ISSUE_UPDATED,
        ISSUE_DELETED,
        REVISION_CREATED,
        REVISION_SHARED,
        WORKFLOW_CREATED,
        WORKFLOW_UPDATED,
        WORKFLOW_STEP_CREATED,
        WORKFLOW_STEP_UPDATED,
        OVERLAYSET_CREATED,
        OVERLAYSET_UPDATED,
        OVERLAYSET_DELETED,
        OVERLAY_CREATED,
        OVERLAY_UPDATED,
        OVERLAY_DELETED,
    }


}
