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
        LINSPHONE
    }
}
