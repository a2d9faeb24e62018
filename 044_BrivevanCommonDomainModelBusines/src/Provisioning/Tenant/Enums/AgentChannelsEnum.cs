/*
 * Agent channel groups: Incoming, at 0, is the default, then Outbound 1 and Other 2.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum AgentChannelsEnum
    {
        Incoming = 0,
        Outbound = 1,
        Other = 2
    }
}
