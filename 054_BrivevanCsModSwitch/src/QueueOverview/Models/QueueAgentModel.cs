/*
 * Holds one agent's name, call state, work state, reason and subscription type as read-only
 * values, and ranks the agent with a numeric AvailabilityLevel built from the work state and call
 * state. The constructor can replace the reported work state with Unavailable, which changes that
 * rank.
 */
using System;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.Models
{
    public class QueueAgentModel
    {
        public String Name { get; }
        public AgentState State { get; }
        public WorkState Workstate { get; }
        public String WorkStateReason { get; }
        public SubscriptionType SubscriptionType { get; }
        /// <summary>
        /// Only WorkState.Inuse looks at the call state. For example, Inuse with Ringing gives 2,
        /// and Break gives 4 whatever the call state is. Unavailable and PostCall give 100, and any
        /// unlisted work state or unlisted call state gives 1000.
        /// </summary>
        public int AvailabilityLevel
        {
            get
            {
                
                switch (Workstate)
                {
                    case WorkState.Inuse:
                        switch (State)
                        {
                            case AgentState.InCall:
                                return 1;
                            case AgentState.Ringing:
                                return 2;
                            case AgentState.Free:
                            case AgentState.Virtual:
                                return 3;
                            case AgentState.Logout:
                            case AgentState.Offline:
                                return 5;
                            default:
                                return 1000;
                        }
                    case WorkState.Break:
                    case WorkState.Meeting:
                        return 4;
                    case WorkState.Unavailable:
                    case WorkState.PostCall:
                        return 100;
                    default:
                        return 1000;
                }
            }
        }

        public IQueueOverviewLanguage QueueLang { get; }

        public bool StandbyActive { get; }

        public QueueAgentModel(QueueAgentData agent, SubscriptionType subscriptionType, bool standbyActive, IQueueOverviewLanguage queueLang)
        {
            QueueLang = queueLang;
            Name = agent.Name;
            SubscriptionType = subscriptionType;
            State = agent.State;

            StandbyActive = standbyActive;

            // Example: if standbyActive is false and the subscription is Virtual, the work state
            // becomes Unavailable even when the agent reports Inuse, so AvailabilityLevel becomes
            // 100. With standby active, the agent's own work state is kept.
            Workstate = ((!standbyActive && (subscriptionType == SubscriptionType.Virtual || subscriptionType == SubscriptionType.Undefined)) ? WorkState.Unavailable : agent.Workstate);

            WorkStateReason = agent.WorkStateReason;
        }

        
    }
}
