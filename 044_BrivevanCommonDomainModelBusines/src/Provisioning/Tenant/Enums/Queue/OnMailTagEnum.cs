/*
 * Enable is 0 and so the default; Disable is 1.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum OnMailTagEnum
    {
        Enable = 0,
        Disable = 1
    }
}
