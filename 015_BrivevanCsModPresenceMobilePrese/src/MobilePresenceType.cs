/*
 * Tags passed to the shared base type to mark each provider's presence data; the short names at
 * the end equal the long ones.
 */
using System.Web;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    public enum MobilePresenceType
    {
        TDC_MOBILE_PRESENCE,
        TELIA_MOBILE_PRESENCE,
        BELVEREX_DK_MOBILE_PRESENCE,
        BELVEREX_NO_MOBILE_PRESENCE,
        UNKNOWN,
        // names ZyDesk's mobile presence uses
        TDC = TDC_MOBILE_PRESENCE,
        TELIA = TELIA_MOBILE_PRESENCE,
        BELVEREX_DK = BELVEREX_DK_MOBILE_PRESENCE,
    }
}
