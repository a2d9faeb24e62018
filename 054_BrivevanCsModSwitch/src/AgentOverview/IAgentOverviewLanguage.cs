/*
 * Display strings for the agent overview: empty-state messages, agent status labels, filter
 * choices, distribution modes, channel counts and search controls. Every member is a read-only
 * string.
 */
namespace Brivevan.Cs.Mod.Switch.AgentOverview {
    public interface IAgentOverviewLanguage {
        string Header {
            get;
        }
        string Disconnected {
            get;
        }
        string NotLoggedIn {
            get;
        }
        string NoAgents {
            get;
        }
        string Idle {
            get;
        }
        string Active {
            get;
        }
        string Standby {
            get;
        }
        string WrapUp {
            get;
        }
        string Offline {
            get;
        }
        string Busy {
            get;
        }
        string Inactive {
            get;
        }
        string Unavailable {
            get;
        }
        /// <summary>
        /// Apart from FilterText, these five labels line up by name with the AgentOverviewFilter
        /// members, excluding Unknown.
        /// </summary>
        string FilterText {
            get;
        }
        string AllAgents {
            get;
        }
        string AllActiveAgents {
            get;
        }
        string AgentsSameQueues {
            get;
        }
        string AgentsSameQueuesActive {
            get;
        }
        string AllAgentsInactive {
            get;
        }
        /// <summary>
        /// Labels for the four distribution modes an agent can be in.
        /// </summary>
        string DistributionModeAutomatic {
            get;
        }
        string DistributionModeManual {
            get;
        }
        string DistributionModeInFollowMe {
            get;
        }
        string DistributionModeMobileAgent {
            get;
        }
        string AgentBarometerCountTooltip {
            get;
        }
        /// <summary>
        /// Singular and plural forms of the word used when an agent's channel count is shown.
        /// </summary>
        string ChannelSingle {
            get;
        }
        string ChannelPlural {
            get;
        }
        string OpenSearchToolTip {
            get;
        }
        string CloseSearchToolTip {
            get;
        }
        string SearchInWaterMark {
            get;
        }

    }
}
