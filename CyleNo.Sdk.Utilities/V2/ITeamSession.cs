namespace CyleNo.Sdk.Utilities.V2
{
    /// <summary>
    /// A session on one team of the server.
    /// </summary>
    public interface ITeamSession
    {
    }

    /// <summary>
    /// A signed-in connection to the server.
    /// </summary>
    public interface IConnection
    {
    }
}
