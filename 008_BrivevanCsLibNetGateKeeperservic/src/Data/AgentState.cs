using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Agend State class
    /// </summary>
    public class AgentState : IStatus
    {
        /// DN of status
        public string Dn { get; set; } = "";

        /// type
        [JsonProperty("type")]
        [JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }

        /// status
        [JsonProperty("status")]
        [JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = Data.Status.StatusValue.Unknown;

        /// Age of the status in seconds
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";

        /// The agent client type
        [JsonProperty("agent_client_type")]
        public string AgentClientType { get; set; } = "";

        /// The agent user state
        [JsonProperty("agent_user_state")]
        public Agent.Agent.AgentState State { get; set; } = Agent.Agent.AgentState.Unknown;

        /// The agent user work state
        [JsonProperty("agent_user_work_state")]
        public Agent.Agent.WorkState WorkState { get; set; } = Agent.Agent.WorkState.Unknown;

        /// The unified agent state
        [JsonProperty("unified_agent_state")]
        public Status.UnifiedAgentState UnifiedState { get; set; } = Data.Status.UnifiedAgentState.Unknown;

        /// The agent reason code
        [JsonProperty("code")]
        public string ReasonCode { get; set; } = "";
    }
}
