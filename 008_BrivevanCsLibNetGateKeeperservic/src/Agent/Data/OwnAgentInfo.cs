
/*
 * Keeps the current agent's id and DN in process-wide static state, copied from a State object by
 * Update; -1 and empty remain until Update runs.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public static class OwnAgentInfo
    {
        public static int Id { get; set; } = -1;
        public static string Dn { get; set; } = "";

        public static void Update(State state)
        {
            Id = state.AgentId;
            Dn = state.Dn;
        }
    }
}
