/*
 * Enumerates three stiffness kinds, free, rigid and flexible, numbered 0 to 2.
 */
namespace CyleNo.Sdk.Data.StructuralLoadResource
{
    public enum StiffnessType
    {
        Free,
        Rigid,
        Flexible
    }
}
