/*
 * Tracks an invitation as Active (0), Accepted (1) or Canceled (2).
 */
namespace CyleNo.Sdk.Data.UserAdministration
{
    public enum InvitationStatus
    {
        Active,
        Accepted,
        Canceled
    }
}
