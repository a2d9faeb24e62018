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
        // the switch plug-in (038) names this one too
        Set,
        // names the switch views (054) use
        New = Added,
        Changed = Updated,
        RemovedFromActive = Removed,
        // name ZyDesk's auto search uses
        Update = Updated,
    }

    public enum QueueEventType
    {
        Added,
        Updated,
        Removed,
        // names the switch views (054) use
        INIT = Added,
        UPDATE = Updated,
        CLOSE = Removed,
    }

    public enum SpyAgentEventType
    {
        Added,
        Updated,
        Removed,
    }
}
