/*
 * Secondary is 0, hence the default; Standby is negative, Primary 1.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum GroupTypeEnum
    {
        Primary = 1,
        Secondary = 0,
        Standby = -1
    }
}
