namespace Brivevan.Cs.Mod.User.InnerTypes
{

    /// <summary>
    /// Unknown is 0 and thus the default. None is a separate member, not an alias.
    /// </summary>
    public enum PhoneType
    {
        Unknown,
        BroadTouch,
        BroadWorks,
        Cisco,
        InternalBroadWorks,
        InternalBrivevanMediaServer,
        Lync,
        Mobile,
        SIP,
        None,
        // The operator softphone's phone types (023 checks them).
        SIPEK,
        LINSPHONE,
        // phone types ZyDesk's PBX detection maps
        PBXwareLocal = 12,
        YeaIpConnect = 13,
        ZPieNetUserRights = 14,
        SIP20FritzBos = 15,
        YeaIp20 = 16,
        // phone type ZyDesk's operator wraps call control for (BroadTouch desk phones)
        Cdcm = 17,
    }
}
