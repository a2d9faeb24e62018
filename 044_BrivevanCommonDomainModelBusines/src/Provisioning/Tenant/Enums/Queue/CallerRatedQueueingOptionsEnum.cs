/*
 * Values start at 1, so the default 0 matches no member.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum CallerRatedQueueingOptionsEnum
    {
        Never = 1,
        IfAvailable = 2,
        Always = 3
    }
}
