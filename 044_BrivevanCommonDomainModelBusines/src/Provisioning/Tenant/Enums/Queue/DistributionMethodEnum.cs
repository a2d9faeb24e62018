/*
 * Distribution methods numbered 1 to 3; default 0 matches no member.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum DistributionMethodEnum
    {
        NoDistribution = 1,
        LongestIdle = 2,
        RoundRobin =3
    }
}
