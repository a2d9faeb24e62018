namespace Brivevan.Cs.Mod.Switch.Supervisor.Models
{
    /// <summary>
    /// An agent as the supervisor views show it; the agent overview reads its combined states.
    /// </summary>
    public class AgentModel
    {
        /// <summary>
        /// One state combined from the agent state and the work state.
        /// </summary>
        public enum AgentStates
        {
            Unknown,
            Inactive,
            Standby,
            Idle,
            Active,
            Busy,
            WrapUp,
            Unavailable,
            Offline
        }
    }
}
