/*
 * Failover actions start at 1; the default 0 matches no member.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum FailoverActionEnum
    {
        Failover = 1,
        QueueCall = 2
    }
}
