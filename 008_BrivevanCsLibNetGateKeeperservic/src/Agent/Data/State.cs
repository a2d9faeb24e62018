/*
 * Snapshot of an agent's login, device, work and call state as Json.NET reads it, with each
 * property bound to a snake_case key. Every property has an initializer, so keys missing from the
 * JSON leave -1, false, empty strings or Unknown in place. Only AgentDevice goes through a custom
 * converter. InFollowMe and InAgentState are small helpers over the loaded values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class State
    {
        [JsonProperty("logged_in")]
        public bool LoggedIn { get; set; } = false;

        /// <summary>
        /// GateKeeper ID of the Agent
        /// </summary>
        [JsonProperty("agent_id")]
        public int AgentId { get; set; } = -1;

        /// <summary>
        /// Phone number of the Agent
        /// </summary>
        [JsonProperty("user_id")]
        public string Dn { get; set; } = string.Empty;

        /// <summary>
        /// Strings such as "sip" go through AgentDeviceConverter. Anything it does not recognise,
        /// including tokens that are not strings, becomes Unknown instead of failing the read.
        /// </summary>
        [JsonProperty("agent_device")]
        [JsonConverter(typeof(AgentDeviceConverter<Agent.AgentDevice>))]
        public Agent.AgentDevice AgentDevice { get; set; } = Agent.AgentDevice.Unknown;

        /// <summary>
        /// Is the Agents device forwarded
        /// </summary>
        [JsonProperty("agent_device_forwarded")]
        public bool DeviceForwarded { get; set; } = false;

        /// <summary>
        /// This property and the other enum properties below have no converter and use Json.NET's
        /// default enum handling, unlike AgentDevice.
        /// </summary>
        [JsonProperty("state")]
        public Agent.AgentState AgentState { get; set; } = Agent.AgentState.Unknown;

        [JsonProperty("work_state")]
        public Agent.WorkState WorkState { get; set; } = Agent.WorkState.Unknown;

        /// <summary>
        /// The reason that was entered when going on break.
        /// </summary>
        [JsonProperty("work_state_reason")]
        public string WorkStateReason { get; set; } = string.Empty;

        [JsonProperty("agent_scope")]
        public Agent.AgentScope AgentScope { get; set; } = Agent.AgentScope.Unknown;


        [JsonProperty("queue_scope")]
        public Agent.QueueScope QueueScope { get; set; } = Agent.QueueScope.Unknown;
        [JsonProperty("distribution_mode")]
        public Agent.DistributionMode DistributionMode { get; set; } = Agent.DistributionMode.Unknown;

        /// <summary>
        /// Speak when on a call
        /// </summary>
        [JsonProperty("active_line_state")]
        public Agent.ActiveLineState ActiveLineState { get; set; } = Agent.ActiveLineState.Unknown;

        [JsonProperty("open_line_established")]
        public bool OpenLineEstablished { get; set; } = false;

        [JsonProperty("open_line_enabled")]
        public bool OpenLineEnabled { get; set; } = false;

        [JsonProperty("state_cause")]
        public string StateCause { get; set; } = string.Empty;

        /// <summary>
        /// The phone number for the Agent
        /// </summary>
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; } = string.Empty;

        /// <summary>
        /// The mobile number of the Agent
        /// </summary>
        [JsonProperty("mobile")]
        public string MobileNumber { get; set; } = string.Empty;


        /// <summary>
        /// Both stay -1 when their keys are absent, which keeps a missing value apart from a real
        /// count of 0.
        /// </summary>
        [JsonProperty("wrapup_total")]
        public int WrapUpTotal { get; set; } = -1;
        [JsonProperty("wrapup_remaining")]
        public int WrapUpRemaining { get; set; } = -1;

        [JsonProperty("call_on_hold")]
        public bool CallOnHold { get; set; } = false;

        [JsonProperty("follow_me")]
        public string FollowMe { get; set; } = string.Empty;

        [JsonProperty("logged_in_foreign")]
        public bool LoggedInForeign { get; set; } = false;

        [JsonProperty("toggling_calls")]
        public bool TogglingCalls { get; set; } = false;

        [JsonProperty("call_offering")]
        public string ChannelOfferingZyTag { get; set; } = string.Empty;

        [JsonProperty("self_initiated_call_incoming")]
        public bool SelfInitiatedCallIncoming { get; set; } = false;

        [JsonProperty("call_ringing_out")]
        public bool CallRingingOut { get; set; } = false;

        [JsonProperty("call_talking")]
        public bool CallTalking { get; set; } = false;

        [JsonProperty("callback_offering")]
        public string CallbackOffering { get; set; } = string.Empty;

        [JsonProperty("handling_callback")]
        public string HandlingCallback { get; set; } = string.Empty;

        [JsonProperty("is_spying")]
        public bool IsSpying { get; set; } = false;

        [JsonProperty("call_ringing_in")]
        public string CallRingingIn { get; set; } = string.Empty;

        [JsonProperty("can_answer_call")]
        public bool CanAnswerCall { get; set; } = false;

        [JsonProperty("request_reason_codes")]
        public string ReasonCodeRequestQueue { get; set; } = string.Empty;
        [JsonProperty("call_reason_codes")]
        public string ReasonCodeRequestCall { get; set; } = string.Empty;

        [JsonProperty("request_result")]
        public string CallbackRequestResultQueue { get; set; } = string.Empty;

        /// <summary>
        /// Both counts default to 0, so with no data the agent has no chats and a limit of 0.
        /// </summary>
        [JsonProperty("current_chat_count")]
        public int NumberOfChats { get; set; } = 0;

        [JsonProperty("max_chat_count_idle")]
        public int MaxNumberOfChats { get; set; } = 0;

        [JsonProperty("callback_listen")]
        public bool CallbackMessagePlaying { get; set; } = false;

        [JsonProperty("custom_chat_extension")]
        public string CustomChatExtension { get; set; } = string.Empty;

        /// <summary>
        /// Json.NET's default object creation reuses this initial list and adds to it, so
        /// populating an existing State appends forwards rather than replacing them.
        /// </summary>
        [JsonProperty("forwards")]
        public List<AgentStateForward> Forwards { get; set; } = new List<AgentStateForward>();

        /// <summary>
        /// True for any non-empty FollowMe, including whitespace only; a JSON null or an empty
        /// string gives false.
        /// </summary>
        public bool InFollowMe => !string.IsNullOrEmpty(FollowMe);

        /// <summary>
        /// Plain equality with the loaded AgentState. Until a state is read it is Unknown, so only
        /// a check for Unknown returns true.
        /// </summary>
        public bool InAgentState(Agent.AgentState agentState)
        {
            return AgentState == agentState;
        }
    }
}
