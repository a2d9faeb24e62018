/*
 * Only values 4 and 5, matching LyncChat and Xmpp in QueueHandlerTypeEnum.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum ChatTypeEnum
    {
        Sfb = 4,
        Xmpp = 5
    }
}
