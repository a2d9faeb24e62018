/*
 * Gives each of three presence sources its own numeric status codes. Every value is explicit, so
 * reordering members changes nothing, and a shared name such as DND carries a different number in
 * each enum.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public enum JABBERStatus
    {
        NONE = 0,

        ONLINE = 1,

        DND = 2,

        AWAY = 3,

        OFFLINE = 4
    }

    public enum STStatus
    {
        OFFLINE = 0,

        CONNECTING = 1,

        IN_MEETING = 8,

        ACTIVE = 32,

        NOT_USING = 64,

        AWAY = 96,

        DND = 128,

        MOBILE = 512,

        /// <summary>
        /// 544 is MOBILE plus ACTIVE (512 + 32); AWAY, at 96, also contains ACTIVE's 32, so a
        /// bitwise test for ACTIVE matches all three.
        /// </summary>
        ACTIVE_MOBILE = 544,

        DONTCARE = 16384,

        UNKNOWN = -32768,

        Other = -1
    }

    public enum SutStatus
    {
        UNKNOWN = 0,

        AVAILABLE = 1,

        BUSY = 2,

        DND = 3,

        NOT_SUT_USER = 4,

        NotDefined = -1,

        Other = -2
    }
}
