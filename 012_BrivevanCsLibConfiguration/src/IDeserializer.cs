/*
 * Reads typed data stored under an object key into an out value.
 */
using System.Data.SqlClient;

namespace Brivevan.Cs.Lib.Configuration
{
    public interface IDeserializer
    {
        bool Deserialize<T>(object key, out T data);
    }
}
