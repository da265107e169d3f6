/*
 * Contract for turning objects into strings and back, including OData payloads.
 */
namespace SL.BL.Service
{
    public interface ISerializer
    {
        string Serialize<T>(T data);
        T DeSerialize<T>(string data);
        T OdataDeSerialize<T>(string data);
    }
}
