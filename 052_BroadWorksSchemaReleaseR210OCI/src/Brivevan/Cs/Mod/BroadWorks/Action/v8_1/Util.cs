/*
 * Translates agent states both ways between the presence module's AgentState and the R17_sp4
 * schema's AgentState, matching five states by name. Values outside those five fall back
 * differently in each direction, so a round trip does not always return the starting value.
 */
using BroadWorksSchema.Release.R17_sp4;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1
{
    public static class Util
    {
        public const string Version = "17.sp4";

        public static AgentState GetAgentState(Presence.BroadWorksPresence.AgentState state)
        {
            switch (state)
            {
                case Presence.BroadWorksPresence.AgentState.SignIn:
                    return AgentState.SignIn;
                case Presence.BroadWorksPresence.AgentState.Available:
                    return AgentState.Available;
                case Presence.BroadWorksPresence.AgentState.SignOut:
                    return AgentState.SignOut;
                case Presence.BroadWorksPresence.AgentState.Unavailable:
                    return AgentState.Unavailable;
                case Presence.BroadWorksPresence.AgentState.WrapUp:
                    return AgentState.WrapUp;
            }

            // Any other presence value, including Unknown, maps to SignOut, so Unknown turns into
            // SignOut and comes back as SignOut, not as Unknown.
            return AgentState.SignOut;
        }

        public static Presence.BroadWorksPresence.AgentState GetAgentState(AgentState state)
        {
            switch (state)
            {
                case AgentState.SignIn:
                    return Presence.BroadWorksPresence.AgentState.SignIn;
                case AgentState.Available:
                    return Presence.BroadWorksPresence.AgentState.Available;
                case AgentState.SignOut:
                    return Presence.BroadWorksPresence.AgentState.SignOut;
                case AgentState.Unavailable:
                    return Presence.BroadWorksPresence.AgentState.Unavailable;
                case AgentState.WrapUp:
                    return Presence.BroadWorksPresence.AgentState.WrapUp;
            }

            // Any schema value not matched above maps to Unknown rather than to SignOut.
            return Presence.BroadWorksPresence.AgentState.Unknown;
        }
    }
}
