using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace StateMachine.StateMachineEvents
{
    /// <summary>
    /// Agents, channels, queues and spied agents all use the same three change kinds.
    /// </summary>
    public enum AgentEventType
    {
        Added,
        Updated,
        Removed,
    }

    public enum ChannelEventType
    {
        Added,
        Updated,
        Removed,
    }

    public enum QueueEventType
    {
        Added,
        Updated,
        Removed,
    }

    public enum SpyAgentEventType
    {
        Added,
        Updated,
        Removed,
    }
}
