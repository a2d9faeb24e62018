/*
 * Translates enum values between the presence layer (CW alias) and the R21 schema (BS alias):
 * agent state in both directions, and schema call forwarding number selection, call-to number type
 * and personal assistant presence toward the presence layer. Each method is a plain switch with a
 * default branch, so unlisted values never throw but fall to a fixed fallback. The fallbacks
 * differ by direction, which matters when a value makes a round trip.
 */
using BS=BroadWorksSchema.Release.R21_0;
using CW=Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0
{
    public static class Util
    {
        public const string Version = "21.0";

        /// <summary>
        /// Any CW state not listed, for example CW.AgentState.Unknown, is written to the schema as
        /// SignOut, so passing an unknown state to a setter sends SignOut.
        /// </summary>
        public static BS.AgentState GetAgentState(CW.AgentState state)
        {
            switch (state)
            {
                case CW.AgentState.SignIn:
                    return BS.AgentState.SignIn;
                case CW.AgentState.Available:
                    return BS.AgentState.Available;
                case CW.AgentState.SignOut:
                    return BS.AgentState.SignOut;
                case CW.AgentState.Unavailable:
                    return BS.AgentState.Unavailable;
                case CW.AgentState.WrapUp:
                    return BS.AgentState.WrapUp;
                default:
                    return BS.AgentState.SignOut;
            }
        }

        /// <summary>
        /// Schema values not listed map to CW.AgentState.Unknown rather than SignOut; so Unknown
        /// goes out as SignOut and comes back as SignOut, not as Unknown.
        /// </summary>
        public static CW.AgentState GetAgentState(BS.AgentState state)
        {
            switch (state)
            {
                case BS.AgentState.SignIn:
                    return CW.AgentState.SignIn;
                case BS.AgentState.Available:
                    return CW.AgentState.Available;
                case BS.AgentState.SignOut:
                    return CW.AgentState.SignOut;
                case BS.AgentState.Unavailable:
                    return CW.AgentState.Unavailable;
                case BS.AgentState.WrapUp:
                    return CW.AgentState.WrapUp;
                default:
                    return CW.AgentState.Unknown;

            }
        }

        /// <summary>
        /// Selections other than the three listed come back as Unknown.
        /// </summary>
        public static CW.CallForwardingSelectiveNumberSelectionType GetCfsNumberSelectionType(BS.CallForwardingSelectiveNumberSelection type)
        {
            switch (type)
            {
                case BS.CallForwardingSelectiveNumberSelection.ForwardToDefaultNumber:
                    return CW.CallForwardingSelectiveNumberSelectionType.ForwardToDefaultNumber;
                case BS.CallForwardingSelectiveNumberSelection.ForwardToSpecifiedNumber:
                    return CW.CallForwardingSelectiveNumberSelectionType.ForwardToSpecifiedNumber;
                case BS.CallForwardingSelectiveNumberSelection.Donotforward:
                    return CW.CallForwardingSelectiveNumberSelectionType.Donotforward;
                default:
                    return CW.CallForwardingSelectiveNumberSelectionType.Unknown;
            }
        }

        /// <summary>
        /// Types other than Primary, Alternate and Mobility come back as Unknown.
        /// </summary>
        public static CW.CallToNumberType GetCallToNumberType(BS.CallToNumberType type)
        {
            switch(type)
            {
                case BS.CallToNumberType.Primary:
                    return CW.CallToNumberType.Primary;
                case BS.CallToNumberType.Alternate:
                    return CW.CallToNumberType.Alternate;
                case BS.CallToNumberType.Mobility:
                    return CW.CallToNumberType.Mobility;
                default:
                    return CW.CallToNumberType.Unknown;
            }
        }

        /// <summary>
        /// The default returns None, the same as the explicit None case, so after mapping an
        /// unlisted schema value cannot be told apart from a real None.
        /// </summary>
        public static CW.PersonalAssistantPresenceType GetPersonalAssistantPresenceType(BS.PersonalAssistantPresence presence)
        {
            switch (presence)
            {
                case BS.PersonalAssistantPresence.None:
                    return CW.PersonalAssistantPresenceType.None;
                case BS.PersonalAssistantPresence.BusinessTrip:
                    return CW.PersonalAssistantPresenceType.BusinessTrip;
                case BS.PersonalAssistantPresence.GonefortheDay:
                    return CW.PersonalAssistantPresenceType.GonefortheDay;
                case BS.PersonalAssistantPresence.Lunch:
                    return CW.PersonalAssistantPresenceType.Lunch;
                case BS.PersonalAssistantPresence.Meeting:
                    return CW.PersonalAssistantPresenceType.Meeting;
                case BS.PersonalAssistantPresence.OutOfOffice:
                    return CW.PersonalAssistantPresenceType.OutOfOffice;
                case BS.PersonalAssistantPresence.TemporarilyOut:
                    return CW.PersonalAssistantPresenceType.TemporarilyOut;
                case BS.PersonalAssistantPresence.Training:
                    return CW.PersonalAssistantPresenceType.Training;
                case BS.PersonalAssistantPresence.Unavailable:
                    return CW.PersonalAssistantPresenceType.Unavailable;
                case BS.PersonalAssistantPresence.Vacation:
                    return CW.PersonalAssistantPresenceType.Vacation;
                default:
                    return CW.PersonalAssistantPresenceType.None;
            }
        }
    }
}
