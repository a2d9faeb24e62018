/*
 * Fixed English texts for why an agent became unavailable. They are public static fields that are
 * not readonly, so any code can reassign them.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch
{
    public static class UnavailableReason
    {
        public static string UserLoggedOff = "User logged off";
        public static string ManualIdleTimer = "User inactive";
        public static string NoAnswer = "No answer";
        public static string Unknown = "Unknown";
        public static string UserAction = "From menu or shortcut";
        public static string LyncBusy = "Lync Busy";
    }
}
