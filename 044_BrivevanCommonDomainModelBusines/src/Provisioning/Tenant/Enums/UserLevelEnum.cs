/*
 * Sparse values 1, 100 and 1000; the default 0 matches no member.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum UserLevelEnum
    {
        User = 1,
        Administrator = 100,
        SystemAdmin = 1000
    }
}
