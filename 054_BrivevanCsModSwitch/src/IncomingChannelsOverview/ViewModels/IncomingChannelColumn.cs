/*
 * Identifies the nineteen columns of the incoming channels overview.
 */
namespace Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.ViewModels {
    /// <summary>
    /// Values are fixed explicitly from 0 to 18 in declaration order, so reordering members leaves
    /// their numbers unchanged.
    /// </summary>
    public enum IncomingChannelColumn {
        ChannelType = 0,
        QueueName = 1,
        ChannelStatus = 2,
        ChannelInitiation = 3,
        ChannelWaitTime = 4,
        ChannelHistory = 5,
        ChannelNote = 6,
        IncomingEndpoint = 7,
        OriginatorName = 8,
        OriginatorNumber = 9,
        Title = 10,
        Company = 11,
        City = 12,
        Address = 13,
        CustomerId = 14,
        CustomerInfo = 15,
        Info = 16,
        Priority = 17,
        QueueWeight = 18
    }
}
