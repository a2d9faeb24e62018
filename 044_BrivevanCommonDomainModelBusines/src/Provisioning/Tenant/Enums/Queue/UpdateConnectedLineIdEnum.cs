/*
 * Same three values as BooleanWithDefaultEnum, with SystemDefault at 0.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum UpdateConnectedLineIdEnum
    {
        SystemDefault = 0,
        Yes = 1,
        No = 2
    }
}
