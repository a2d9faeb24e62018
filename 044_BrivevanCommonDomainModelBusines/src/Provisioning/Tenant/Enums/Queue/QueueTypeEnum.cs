/*
 * Queue media Voice 1, Chat 3, Mail 4, Social 5; no member has 0 or 2.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum QueueTypeEnum
    {
        Voice = 1,
        Chat = 3,
        Mail = 4,
        Social = 5
    }
}
