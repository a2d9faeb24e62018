/*
 * Text for the incoming channels overview: the window title, column headers, channel status
 * labels, empty-state messages, selection modes and dialout labels. Every member is a read-only
 * string.
 */
namespace Brivevan.Cs.Mod.Switch.IncomingChannelsOverview {
    public interface IIncomingChannelsOverviewLang {
        string IncomingChannelsOverviewTitle { get; }
        string IncomingChannelsOverviewSelectTop { get; }
        /// <summary>
        /// Eighteen column headers, in the same order as IncomingChannelColumn from ChannelType
        /// through Priority. The enum's QueueWeight column has no header in this interface.
        /// </summary>
        string ChannelTypeColumnHeader { get; }
        string QueueNameColumnHeader { get; }
        string ChannelStatusColumnHeader { get; }
        string ChannelInitiationTimeColumnHeader { get; }
        string ChannelWaitTimeColumnHeader { get; }
        string ChannelHistoryColumnHeader { get; }
        string ChannelNoteColumnHeader { get; }
        string IncomingEndpointColumnHeader { get; }
        string OriginatorNameColumnHeader { get; }
        string OriginatorNumberColumnHeader { get; }
        string TitleColumnHeader { get; }
        string CompanyColumnHeader { get; }
        string CityColumnHeader { get; }
        string AddressColumnHeader { get; }
        string CustomerIdColumnHeader { get; }
        string CustomerInfoColumnHeader { get; }
        string InfoColumnHeader { get; }
        string PriorityColumnHeader { get; }
        /// <summary>
        /// Labels for channel statuses covering offering, transfer, camp and origin outcomes.
        /// </summary>
        string ChannelStatusNew { get; }
        string ChannelStatusOfferring { get; }
        string ChannelStatusOfferringFailed { get; }
        string ChannelStatusTransferSucceess { get; }
        string ChannelStatusTransferFailed { get; }
        string ChannelStatusTransferWithdrawn { get; }
        string ChannelStatusOrigin { get; }
        string ChannelStatusCampSuccess { get; }
        string ChannelStatusCampReturned { get; }
        string ChannelStatusCampFailed { get; }
        string ChannelStatusCampTimeout { get; }
        string ChannelStatusCampWithdrawn { get; }
        /// <summary>
        /// Messages shown in place of the list when disconnected, not logged in or empty.
        /// </summary>
        string Disconnected { get; }
        string NotLoggedIn { get; }
        string NoChannels { get; }
        string ChannelOffering { get; }
        string HandlingChannel { get; }
        /// <summary>
        /// Labels for automatic versus manual channel selection.
        /// </summary>
        string AutomaticSelection { get; }
        string ManualSelection { get; }
        string DialoutQueue { get; }
        string Dialout { get; }
        string OnBehalfOfText { get; }
        string Note { get; }
    }
}
