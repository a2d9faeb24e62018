/*
 * Maps R20 schema enums to and from the core presence enums. Agent states convert in both
 * directions, and the selective call forwarding number selection converts from R20 into core. Each
 * method is a switch over matching members, and any value outside the listed cases falls back to a
 * fixed default instead of throwing.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0
{
    /// <summary>
    /// Utility class for R20. Parses data!
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Version string
        /// </summary>
        public const string Version = "20.0";


        /// <summary>
        /// Converts a CORE agent state into a R20 agent state
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.AgentState GetAgentState(Brivevan.Cs.Mod.Presence.BroadWorksPresence.AgentState state)
        {
            // Five core states have a direct R20 counterpart. Any other core value, such as None,
            // leaves the switch unmatched.
            switch (state)
            {
                case Presence.BroadWorksPresence.AgentState.SignIn: return BroadWorksSchema.Release.R20_0.AgentState.SignIn;
                case Presence.BroadWorksPresence.AgentState.Available: return BroadWorksSchema.Release.R20_0.AgentState.Available;
                case Presence.BroadWorksPresence.AgentState.SignOut: return BroadWorksSchema.Release.R20_0.AgentState.SignOut;
                case Presence.BroadWorksPresence.AgentState.Unavailable: return BroadWorksSchema.Release.R20_0.AgentState.Unavailable;
                case Presence.BroadWorksPresence.AgentState.WrapUp: return BroadWorksSchema.Release.R20_0.AgentState.WrapUp;
            }

            // Unmatched core states become SignOut. As a result, None sent through this method and
            // then back through the reverse method returns as SignOut, not None.
            return BroadWorksSchema.Release.R20_0.AgentState.SignOut;
        }

        /// <summary>
        /// Converts a R20 agent state into a Core agent state
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static Brivevan.Cs.Mod.Presence.BroadWorksPresence.AgentState GetAgentState(BroadWorksSchema.Release.R20_0.AgentState state)
        {
            // The five R20 states with cases map to the core members of the same name.
            switch (state)
            {
                case BroadWorksSchema.Release.R20_0.AgentState.SignIn: return Presence.BroadWorksPresence.AgentState.SignIn;
                case BroadWorksSchema.Release.R20_0.AgentState.Available: return Presence.BroadWorksPresence.AgentState.Available;
                case BroadWorksSchema.Release.R20_0.AgentState.SignOut: return Presence.BroadWorksPresence.AgentState.SignOut;
                case BroadWorksSchema.Release.R20_0.AgentState.Unavailable: return Presence.BroadWorksPresence.AgentState.Unavailable;
                case BroadWorksSchema.Release.R20_0.AgentState.WrapUp: return Presence.BroadWorksPresence.AgentState.WrapUp;
            }

            // Unlike the other direction, unmatched R20 states map to the core None member rather
            // than SignOut.
            return Presence.BroadWorksPresence.AgentState.None;
        }

        /// <summary>
        /// Converts from a BW R20 call forward selection to a core call forward selection
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Presence.BroadWorksPresence.CallForwardingSelectiveNumberSelectionType GetCfsNumberSelectionType(CallForwardingSelectiveNumberSelection type)
        {
            // R20 spells the third member Donotforward while the core enum uses DoNotForward, so a
            // case-sensitive match by name would miss it; each member is mapped by hand here.
            switch (type)
            {
                case CallForwardingSelectiveNumberSelection.ForwardToDefaultNumber: return Presence.BroadWorksPresence.CallForwardingSelectiveNumberSelectionType.ForwardToDefaultNumber; 
                case CallForwardingSelectiveNumberSelection.ForwardToSpecifiedNumber: return Presence.BroadWorksPresence.CallForwardingSelectiveNumberSelectionType.ForwardToSpecifiedNumber;
                case CallForwardingSelectiveNumberSelection.Donotforward: return Presence.BroadWorksPresence.CallForwardingSelectiveNumberSelectionType.DoNotForward;
            }

            // Any selection outside the three cases maps to core None.
            return Presence.BroadWorksPresence.CallForwardingSelectiveNumberSelectionType.None;
        }
    }
}
