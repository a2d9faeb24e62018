/*
 * Same sparse values as UserLevelEnum; SystemAdministrator is spelled out here.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum UserRoleEnum
    {
        User = 1,
        Administrator = 100,
        SystemAdministrator = 1000
    }
}
