using System.Web;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Internal four-value status set: idle, busy, unknown and offline.
    /// </summary>
    internal enum MobileStatus
    {
        Idle,
        Busy,
        Unknown,
        Offline
    }
}
