/*
 * Holds the call states shared by the Belverex DK, TDC and Telia phone-state classes. The
 * lower-case names and Hold are aliases with the same values as main names, so parsing either name
 * gives the same state.
 */
namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    public enum MobilePhoneState
    {
        Unknown,
        Idle,
        Busy,
        Off,
        BusyQueue,
        OnHold,
        DoNotDisturb,
        Ringing,
        // names ZyDesk's mobile presence and incoming-calls window use
        CallBarged = 8,
        Talking = 9,
        SenseGotCallEventButDontKnowAboutThePhoneState = 10,
        unknown = Unknown,
        idle = Idle,
        in_call = Busy,
        ringing = Ringing,
        dnd = DoNotDisturb,
        unreachable = Off,
        Hold = OnHold,
    }
}
