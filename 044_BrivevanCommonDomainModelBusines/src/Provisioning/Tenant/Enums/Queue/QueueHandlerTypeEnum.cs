/*
 * Handler kinds numbered 1 to 7; the default 0 matches no member.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue
{
    public enum QueueHandlerTypeEnum
    {
        Asterisk = 1,
        Broadworks = 2,
        LyncVoice = 3,
        LyncChat = 4,
        Xmpp = 5,
        Mail = 6,
        Social = 7
    }
}
