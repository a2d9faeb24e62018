/*
 * Pairs a tenant resource with an optional controller. The controller can be given at construction
 * or set later from inside the assembly, and stays null until then.
 */
namespace Brivevan.Common.Multitenancy
{
    public class TenantResourceContainer
    {
        public readonly TenantResource TenantResource;

        public ITenantResourceController TenantResourceController { get; internal set; }

        public TenantResourceContainer(TenantResource tenantResource)
        {
            TenantResource = tenantResource;
        }

        public TenantResourceContainer(TenantResource tenantResource, ITenantResourceController tenantResourceController)
            : this(tenantResource)
        {
            TenantResourceController = tenantResourceController;
        }
    }
}
