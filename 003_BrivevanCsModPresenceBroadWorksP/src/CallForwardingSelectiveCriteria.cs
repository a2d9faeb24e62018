/*
 * Lists how a selective forwarding criterion picks its target, and holds a criterion name together
 * with that choice and a phone number.
 */
namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    // Callforwarding selective criteria
    public enum CallForwardingSelectiveNumberSelectionType
    {
        Unknown = 0,
        ForwardToDefaultNumber = 1,
        ForwardToSpecifiedNumber = 2,
        Donotforward = 3,
    }

    public class CallForwardingSelectiveCriteria
    {
        public string CriteriaName { get; set; }

        public CallForwardingSelectiveNumberSelectionType ForwardToNumberSelection { get; set; }

        public string ForwardToPhoneNumber { get; set; }
    }
}
