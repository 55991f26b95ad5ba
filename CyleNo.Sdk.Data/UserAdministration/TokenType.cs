/*
 * Lists five token kinds, Auth, Cross, Remember, Resource and Bearer, numbered 0 to 4.
 */
namespace CyleNo.Sdk.Data.UserAdministration
{
    public enum TokenType
    {
        Auth,
        Cross,
        Remember,
        Resource,
        Bearer
    }
}
