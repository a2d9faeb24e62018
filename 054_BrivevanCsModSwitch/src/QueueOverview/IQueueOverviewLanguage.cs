/*
 * Text for the queue overview: headers, empty states, agent status and subscription role labels,
 * filter choices, queue tooltip parts, time units, warning tooltips and search controls. Every
 * member is a read-only string.
 */
namespace Brivevan.Cs.Mod.Switch.QueueOverview {
    public interface IQueueOverviewLanguage {
        string Header { get; }
        string AgentSummaryToolTipTitle { get; }
        string Disconnected { get; }
        string NotLoggedIn { get; }
        string NoQueues { get; }
        string Idle { get; }
        string Busy { get; }
        string Active { get; }
        string Wrapup { get; }
        string Inactive { get; }
        string Standby { get; }
        string Unavailable { get; }
        /// <summary>
        /// Labels for the three roles an agent can hold in a queue subscription.
        /// </summary>
        string PrimaryRole { get; }
        string SecondaryRole { get; }
        string StandbyRole { get; }
        /// <summary>
        /// These line up by name with the QueueOverviewFilter members, excluding Unknown.
        /// </summary>
        string AllQueues { get; }
        string OpenQueues { get; }
        string SubscribedQueues { get; }
        string MyQueues { get; }
        string AdministerQueuesToolTip { get; }
        string QueueNameToolTipType { get; }
        string QueueNameToolTipNumber { get; }
        string QueueNameToolTipServiceGoal { get; }
        string QueueNameToolTipWrapupTime { get; }
        string QueueNameToolTipCapacity { get; }
        /// <summary>
        /// Type names used in tooltips for voice, mail and chat queues.
        /// </summary>
        string VoiceQueue { get; }
        string MailQueue { get; }
        string ChatQueue { get; }
        string AgentIconCannotSubscribeToolTip { get; }
        string AgentIconSubscribeToolTip { get; }
        string AgentIconUnsubscribeToolTip { get; }
        string AgentCountToolTip { get; }
        string StandbyCountToolTip { get; }
        string QueuedChannelCountToolTip { get; }
        string QueuedChannelsCountToolTip { get; }
        string QueuedChannelDurationToolTip { get; }
        /// <summary>
        /// Unit words used when durations are spelled out.
        /// </summary>
        string Hours { get; }
        string Days { get; }
        string Minutes { get; }
        string Seconds { get; }
        /// <summary>
        /// One tooltip for each queue warning condition, under a shared title.
        /// </summary>
        string QueueWarningTitle { get; }
        string QueueWarningServiceGoalExceededToolTip { get; }
        string QueueWarningStandbyActivatedToolTip { get; }
        string QueueWarningOpenNoAgentsToolTip { get; }
        string QueueWarningChannelsInQueueNoAgentsToolTip { get; }
        string QueueWarningCapacityReachedToolTip { get; }
        string OpenSearchToolTip { get; }
        string CloseSearchToolTip { get; }
        string SearchInWaterMark { get; }
    }
}
