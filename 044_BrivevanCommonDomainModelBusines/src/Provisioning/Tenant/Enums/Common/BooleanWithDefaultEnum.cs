/*
 * Three-way flag where SystemDefault, at 0, is the default; Yes is 1, No is 2.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Common
{
    public enum BooleanWithDefaultEnum
    {
        SystemDefault = 0,
        Yes = 1,
        No = 2
    }
}
