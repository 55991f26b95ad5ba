/*
 * Tells unlocked apart from locked by me, on another client, without a client, or by another.
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum LockStatus
    {
        Unlocked,
        LockedByMe,
        LockedByMeDifferentClient,
        LockedByMeNoClient,
        LockedByOther
    }
}
