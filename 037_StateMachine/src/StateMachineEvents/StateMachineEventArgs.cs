/*
 * Carries the payloads of the state machine's notifications, one EventArgs subclass per kind of
 * change. Each one holds an event type or the changed value, set once in its constructor and read
 * through get-only properties. Lists are stored as the same objects the sender passes, not copies,
 * so a later change the sender makes to a list shows through to handlers.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine.StateMachineHelpers;

namespace StateMachine.StateMachineEvents
{
    public class AgentsChangedEventArgs : EventArgs
    {
        public AgentEventType EventType { get; }
        public List<AgentData> Agents { get; }

        /// <summary>
        /// Agents is the caller's list object itself, and a null list is stored as null.
        /// </summary>
        public AgentsChangedEventArgs(AgentEventType eventType, List<AgentData> agents)
        {
            EventType = eventType;
            Agents = agents;
        }
    }

    public class ChannelsChangedEventArgs : EventArgs
    {
        public ChannelEventType EventType { get; }
        public List<ChannelData> Channels { get; }
        /// <summary>
        /// True only for ChannelEventType.Removed, and false for every other event type.
        /// </summary>
        public bool Removed => EventType == ChannelEventType.Removed;

        public ChannelsChangedEventArgs(ChannelEventType eventType, List<ChannelData> channels)
        {
            EventType = eventType;
            Channels = channels;
        }
    }

    public class QueuesChangedEventArgs : EventArgs
    {
        public QueueEventType EventType { get; }
        public List<QueueData> Queues { get; }

        public QueuesChangedEventArgs(QueueEventType eventType, List<QueueData> queues)
        {
            EventType = eventType;
            Queues = queues;
        }
    }

    public class SpyAgentsChangedEventArgs : EventArgs
    {
        public SpyAgentEventType EventType { get; }
        public List<SpyAgentData> SpyAgents { get; }

        public SpyAgentsChangedEventArgs(SpyAgentEventType eventType, List<SpyAgentData> spyAgents)
        {
            EventType = eventType;
            SpyAgents = spyAgents;
        }
    }

    public class CallbackOfferingEventArgs : EventArgs
    {
        public CallbackData CallbackData { get; }

        public CallbackOfferingEventArgs(CallbackData callbackData)
        {
            CallbackData = callbackData;
        }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public State State { get; }

        public StateChangedEventArgs(State state)
        {
            State = state;
        }
    }

    public class SubscribedQueuesChangedEventArgs : EventArgs
    {
        public List<QueueData> MyCurrentQueues { get; }

        /// <summary>
        /// MyCurrentQueues holds whatever list the sender passes. Nothing here marks which entries
        /// were added or dropped.
        /// </summary>
        public SubscribedQueuesChangedEventArgs(List<QueueData> myCurrentQueues)
        {
            MyCurrentQueues = myCurrentQueues;
        }
    }

    public class DestinationTargetChangedEventArgs : EventArgs
    {
        public Target Target { get; }

        public DestinationTargetChangedEventArgs(Target target)
        {
            Target = target;
        }
    }

    /// <summary>
    /// An action the state machine has sent, by name ("Dial", "Answer", "Hold" ...), with the
    /// channel's zytag where the action has one.
    /// </summary>
    public class PerformedActionEventArgs : EventArgs
    {
        public string Action { get; }
        public string ZyTag { get; }

        /// <summary>
        /// Actions without a channel get an empty ZyTag rather than null, so handlers can compare
        /// or print it without a null check.
        /// </summary>
        public PerformedActionEventArgs(string action) : this(action, "")
        {
        }

        /// <summary>
        /// zyTag is stored as given. A null passed here stays null, unlike the one-argument form.
        /// </summary>
        public PerformedActionEventArgs(string action, string zyTag)
        {
            Action = action;
            ZyTag = zyTag;
        }
    }
}
