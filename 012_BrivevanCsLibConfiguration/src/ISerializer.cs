/*
 * Writes a data object under an object key, mirroring IDeserializer.
 */
using System.Data.SqlClient;

namespace Brivevan.Cs.Lib.Configuration
{
    public interface ISerializer
    {
        void Serialize(object key, object data);
    }
}
