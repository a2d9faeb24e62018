using System.ComponentModel;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels {
    /// <summary>
    /// The Description strings are fixed keys and must stay unchanged when a member is renamed.
    /// Unknown is 0, the default.
    /// </summary>
    public enum AgentOverviewFilter {
        [Description("UNKNOWN")]
        Unknown,
        /// <summary>
        /// Any QueueData on system, agents and standby agents
        /// </summary>
        [Description("ALL_AGENTS")]
        All,
        /// <summary>
        /// QueueData with active agent only, agents and standby agents
        /// </summary>
        [Description("ALL_ACTIVE_AGENTS")]
        Active,
        /// <summary>
        /// Any queue who agent is monitoring, agents and standby agents
        /// </summary>
        [Description("AGENTS_SAME_QUEUES")]
        SameQueues,
        /// <summary>
        /// Qeuue which agent is monitoring WITH active agent only, agents and standby agents
        /// </summary>
        [Description("AGENTS_SAME_QUEUES_ACTIVE")]
        SameQueuesActive,
        /// <summary>
        /// Queues with zero active agents, agents and standby agents
        /// </summary>
        [Description("ALL_AGENTS_INACTIVE")]
        Inactive
    }

}
