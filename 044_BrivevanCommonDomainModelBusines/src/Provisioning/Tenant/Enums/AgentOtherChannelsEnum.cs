/*
 * Further agent channels: Chat is 0 and the default, Mail is 1.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum AgentOtherChannelsEnum
    {
        Chat = 0,
        Mail = 1
    }
}
