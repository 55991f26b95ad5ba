/*
 * Converts objects to strings and strings back into typed values.
 */
namespace CyleNo.LightCaseClient.Support
{
    public interface ISerializerAdapter
    {
        string Serialize(object obj);
        T Deserialize<T>(string input);
    }
}
