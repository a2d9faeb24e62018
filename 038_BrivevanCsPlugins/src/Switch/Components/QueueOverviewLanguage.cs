/*
 * Supplies the queue overview's display strings by looking up each identifier in the language
 * configuration, with a built-in English text as the fallback argument. Every property reads
 * LanguageConfig afresh through EntryString and nothing is cached, so each read gets whatever the
 * configuration returns at that moment.
 */
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class QueueOverviewLanguage : IQueueOverviewLanguage
    {
        /// <summary>
        /// Language source shared by every property; it is set once by the constructor and never
        /// replaced.
        /// </summary>
        LanguageConfig languageConfig;
        public QueueOverviewLanguage(LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        /// <summary>
        /// The header uses the QueueOverview identifier, so it shares its translation with the
        /// queue overview window's title.
        /// </summary>
        public string Header => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Header, "Queues");
        /// <summary>
        /// Status texts for the whole overview: the ClientManager connection, the login state and
        /// an empty queue list each have their own identifier and default.
        /// </summary>
        public string Disconnected => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Disconnected, "Disconnected from ClientManager");
        public string NotLoggedIn => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_NotLoggedIn, "Not logged in");
        public string NoQueues => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_NoQueues, "No queues");

        // Tooltips
        public string AgentSummaryToolTipTitle => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AgentSummaryToolTipTitle, "Queue Agents Summary");
        /// <summary>
        /// Agent state labels grouped under the Tooltips heading, each keyed by an identifier and
        /// defaulting to a single English word.
        /// </summary>
        public string Idle => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Idle, "Idle");
        public string Busy => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Busy, "Busy");
        public string Active => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Busy, "Busy");
        public string Wrapup => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Wrapup, "Wrapup");
        public string Inactive => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Inactive, "Inactive");
        public string Standby => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Standby, "Standby");
        public string Unavailable => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Unavailable, "Unavailable");

        /// <summary>
        /// Role names of an agent on a queue. StandbyRole reads its own identifier, so its text can
        /// differ from the Standby state label even though both default to "Standby".
        /// </summary>
        public string PrimaryRole => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_PrimaryRole, "Primary");

        public string SecondaryRole => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_SecondaryRole, "Secondary");

        public string StandbyRole => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_StandbyRole, "Standby");


        /// <summary>
        /// Labels for the queue scopes. SubscribedQueues reads the QueueOverview_SubqueueQueues
        /// identifier, so its translation must be stored under that name.
        /// </summary>
        public string AllQueues => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AllQueues, "All queues");
        public string OpenQueues => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_OpenQueues, "All open queues");
        public string SubscribedQueues => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_SubqueueQueues, "Subscribed queues");
        public string MyQueues => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_MyQueues, "My queues");
        public string AdministerQueuesToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AdministerQueuesToolTip, "Administer Queues");
        /// <summary>
        /// Field captions for the queue name tooltip. They contain no bracketed tokens, so the
        /// values shown beside them are not part of these strings.
        /// </summary>
        public string QueueNameToolTipType => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueNameToolTipType, "Queue type");
        public string QueueNameToolTipNumber => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueNameToolTipNumber, "Queue number");
        public string QueueNameToolTipServiceGoal => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueNameToolTipServiceGoal, "Service goal");
        public string QueueNameToolTipWrapupTime => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueNameToolTipWrapupTime, "Wrapup time");
        public string QueueNameToolTipCapacity => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueNameToolTipCapacity, "Queue capacity");

        /// <summary>
        /// Names of the three queue media types, returned as whole labels.
        /// </summary>
        public string VoiceQueue => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_VoiceQueue, "Voice Queue");
        public string MailQueue => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_MailQueue, "Mail Queue");
        public string ChatQueue => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_ChatQueue, "Chat Queue");

        /// <summary>
        /// These tooltip texts carry bracketed tokens such as [queue], [count] and [time]. This
        /// class returns them unreplaced, and whatever shows them has to substitute the actual
        /// value.
        /// </summary>
        public string AgentIconCannotSubscribeToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AgentIconCannotSubscribeToolTip, "Cannot subscribe to [queue]");
        public string AgentIconSubscribeToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AgentIconSubscribeToolTip, "Subscribe to [queue]");
        public string AgentIconUnsubscribeToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AgentIconUnsubscribeToolTip, "Unsubscribe to [queue]");
        public string AgentCountToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_AgentCountToolTip, "[count] agents on this queue");
        public string StandbyCountToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_StandbyCountToolTip, "[count] standby agents on this queue");
        /// <summary>
        /// The one-channel and many-channel wordings are separate entries, and this class does not
        /// choose between them by count.
        /// </summary>
        public string QueuedChannelCountToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueuedChannelCountToolTip, "[count] channel is waiting in queue");
        public string QueuedChannelsCountToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueuedChannelsCountToolTip, "[count] channels are waiting in queue");
        public string QueuedChannelDurationToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueuedChannelDurationToolTip, "Channel has waited [time] in queue");

        /// <summary>
        /// Lowercase unit words with no number attached; none of them contains a placeholder.
        /// </summary>
        public string Days => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Days, "days");
        public string Hours => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Hours, "hours");
        public string Minutes => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Minutes, "minutes");
        public string Seconds => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_Seconds, "seconds");

        // Queue Warning
        public string QueueWarningTitle => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningTitle, "Queue Warning");
        /// <summary>
        /// Each warning tooltip is a full default sentence keyed by its own identifier, listed
        /// under the common QueueWarningTitle.
        /// </summary>
        public string QueueWarningServiceGoalExceededToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningServiceGoalExceededToolTip, "Channels in this queue have exceeded the service goal.");
        public string QueueWarningStandbyActivatedToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningStandbyActivatedToolTip, "Standby agents have been activated.");
        public string QueueWarningOpenNoAgentsToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningOpenNoAgentsToolTip, "The queue is open without agents.");
        public string QueueWarningChannelsInQueueNoAgentsToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningChannelsInQueueNoAgentsToolTip, "Queue has incomming channel with no agents.");
        public string QueueWarningCapacityReachedToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_QueueWarningCapacityReachedToolTip, "The queue is currently at full capacity.");

        //Search Queue
        public string OpenSearchToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_OpenSearchToolTip, "Open Search");

        /// <summary>
        /// Open and close search tooltips are separate entries, so the toggle's text can differ for
        /// each state.
        /// </summary>
        public string CloseSearchToolTip => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_CloseSearchToolTip, "Close Search");
        /// <summary>
        /// The watermark keeps its [queuescope] token unreplaced, like the other bracketed texts
        /// above.
        /// </summary>
        public string SearchInWaterMark => languageConfig.EntryString(LanguageIdentifiers.QueueOverview_SearchInWaterMark, "Search in [queuescope]");
    }

}
