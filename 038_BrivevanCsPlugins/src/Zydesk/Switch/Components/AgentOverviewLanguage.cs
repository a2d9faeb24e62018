/*
 * Supplies the agent overview's display texts by looking each one up in the shared LanguageConfig,
 * giving an English default as the second argument of every lookup. Every property is
 * expression-bodied, so the lookup runs again on each read and nothing is cached here. A changed
 * language entry is therefore picked up the next time a property is read. The texts cover the
 * window header and connection messages, agent states, filter choices, distribution modes, the
 * barometer tooltip pieces and the search box.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch.AgentOverview;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class AgentOverviewLanguage : IAgentOverviewLanguage
    {
        /// <summary>
        /// The only state: the language source given to the constructor, which every property reads
        /// through.
        /// </summary>
        private LanguageConfig languageConfig;
        public AgentOverviewLanguage(LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        public string Header => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewHeader, "Agents");
        public string Disconnected => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewDisconnected, "Disconnected from ClientManager");
        public string NotLoggedIn => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewNotLoggedIn, "Not logged in");
        public string NoAgents => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewNoAgents, "No agents");

        public string Idle => languageConfig.EntryString(LanguageIdentifiers.Idle, "Idle");
        /// <summary>
        /// Active and Busy both read the Busy identifier with the same default, so the two
        /// properties always return the same text.
        /// </summary>
        public string Active => languageConfig.EntryString(LanguageIdentifiers.Busy, "Busy");
        public string Standby => languageConfig.EntryString(LanguageIdentifiers.Standby, "Standby");
        public string WrapUp => languageConfig.EntryString(LanguageIdentifiers.Wrapup, "Wrapup");
        public string Offline => languageConfig.EntryString(LanguageIdentifiers.Ami_Offline, "Offline");
        public string Busy => languageConfig.EntryString(LanguageIdentifiers.Busy, "Busy");
        public string Inactive => languageConfig.EntryString(LanguageIdentifiers.Ami_INACTIVE, "Inactive");
        /// <summary>
        /// The property is called Unavailable, but it reads the device-state "unreachable" entry,
        /// so its default is "Unreachable".
        /// </summary>
        public string Unavailable => languageConfig.EntryString(LanguageIdentifiers.DevStateUnreachable, "Unreachable");

        public string FilterText => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewFilter, "View:");
        public string AllAgents => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewAllAgents, "All agents");
        public string AllActiveAgents => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewAllActiveAgents, "Active agents");
        public string AgentsSameQueues => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewAgentsSameQueues, "Agents on my queues");
        public string AgentsSameQueuesActive => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewAgentsSameQueuesActive, "Agents on my queues - Active");
        public string AllAgentsInactive => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewAllAgentsInactive, "Inactive agents");

        public string DistributionModeAutomatic => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentDistributionModeAutomatic, "Automatic");
        public string DistributionModeManual => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentDistributionModeManual, "Manual");
        public string DistributionModeInFollowMe => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentDistributionModeInFollowMe, "Follow Me");
        public string DistributionModeMobileAgent => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentDistributionModeMobileAgent, "Mobile Agent");

        /// <summary>
        /// The default template carries the placeholders [name], [channelCount] and [channel]. This
        /// class returns it unfilled, so whoever shows the tooltip must replace them.
        /// </summary>
        public string AgentBarometerCountTooltip => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentBarometerChannelCountTooltip, "[name] has [channelCount] [channel] waiting");
        /// <summary>
        /// Both the singular and the plural word are exposed, so the caller can choose between them
        /// by the channel count, e.g. "channel" for 1 and "channels" for 3.
        /// </summary>
        public string ChannelSingle => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentBarometerChannelCountTooltip_ChannelSingle, "channel");
        public string ChannelPlural => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentBarometerChannelCountTooltip_ChannelPlural, "channels");

        public string OpenSearchToolTip => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewOpenSearchToolTip, "Open Search");
        public string CloseSearchToolTip => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewCloseSearchToolTip, "Close Search");
        /// <summary>
        /// The [agentscope] placeholder in the default is returned unfilled, just like the
        /// barometer template.
        /// </summary>
        public string SearchInWaterMark => languageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverviewSearchWaterMark, "Search in [agentscope]");
    }
}
