/*
 * Contract that maps raw endpoint ids of type T to Endpoint<T> records: lookup with an out result,
 * setting and removing owners, and creating defaults per AuthLevel.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Interface for Endpoint-handling configs
    /// </summary>
    public interface IEndpointHandler<T>
    {
        bool GetOwner(T endpoint, out Endpoint<T> result);
        void SetOwner(Endpoint<T> endpoint);
        void RemoveOwner(Endpoint<T> endpoint);
        Endpoint<T> CreateDefaultEndpoint(T endpointid, AuthLevel authlevel);
        string DefaultOwner { get; }
    }
}
