/*
 * States whether data storage is Online (0), Offline (1) or Preparing (2).
 */
namespace CyleNo.Sdk.Data.UserAdministration
{
    public enum DataStorageStatus
    {
        Online,
        Offline,
        Preparing
    }
}
