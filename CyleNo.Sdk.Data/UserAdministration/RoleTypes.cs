/*
 * Lists four role types, Project, Team, Group and Folder, numbered 0 to 3.
 */
namespace CyleNo.Sdk.Data.UserAdministration
{
    public enum RoleTypes
    {
        Project,Team,Group,Folder
    }
}
