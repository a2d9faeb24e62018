/*
 * Extends agent data with the agent's subscription type for one queue, and ranks the agent's
 * availability as a number.
 */
using Newtonsoft.Json;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class QueueAgentData : AgentData
    {
        [JsonProperty("queue_subscription")]
        public SubscriptionType QueueSubscription { get; set; } = SubscriptionType.Unknown;

        public AgentData Agent => this;

        /// <summary>
        /// Idle agents in an active work state get the lowest value. An active work state ranks by
        /// agent state: Idle 1, WrapUp 2, Busy or Active 3, Unavailable or Offline 5. Inactive work
        /// states give 4 whatever the agent state, Standby and Monitor give 100, and anything else
        /// gives 1000. Example: Active with WrapUp gives 2, and Inactive with Idle gives 4.
        /// </summary>
        public int AvailabilityLevel
        {
            get
            {
                switch (Workstate)
                {
                    case WorkState.Active:
                        switch (State)
                        {
                            case AgentState.Idle:
                                return 1;
                            case AgentState.WrapUp:
                                return 2;
                            case AgentState.Busy:
                            case AgentState.Active:
                                return 3;
                            case AgentState.Unavailable:
                            case AgentState.Offline:
                                return 5;
                            default:
                                return 1000;
                        }
                    case WorkState.Inactive:
                    case WorkState.InactiveQc:
                        return 4;
                    case WorkState.Standby:
                    case WorkState.Monitor:
                        return 100;
                    default:
                        return 1000;
                }
            }
        }
    }
}
