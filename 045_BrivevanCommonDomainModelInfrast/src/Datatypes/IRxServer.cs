/*
 * Contract for a server that starts, closes and takes integer tenant ids.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Datatypes
{
    public interface IRxServer
    {
        void Start();

        void Close();

        void SetTenantList(int[] tenants);
    }
}
