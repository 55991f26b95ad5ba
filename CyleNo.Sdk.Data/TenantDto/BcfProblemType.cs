/*
 * Classifies a BCF problem as error (0) or warning (1).
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum BcfProblemType
    {
        error,
        warning
    }
}
