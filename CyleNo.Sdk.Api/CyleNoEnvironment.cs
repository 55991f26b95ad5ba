namespace CyleNo.Sdk.Api
{
    /// <summary>
    /// The server environment. The names after the first of each value are aliases that other
    /// parts of the client use for the same environment.
    /// </summary>
    public enum CyleNoEnvironment
    {
        Prod = 0,
        CyleNo = Prod,
        Production = Prod,
        Stage = 1,
        Staging = Stage,
        Dev = 2,
        Development = Dev,
        LocalHost = 3,
        Local = LocalHost,
        DevPortal = 4
    }
}
