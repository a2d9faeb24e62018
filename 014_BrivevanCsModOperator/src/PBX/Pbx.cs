namespace Brivevan.Cs.Mod.Operator.PBX
{
    /// <summary>
    /// CUCM is 0, so an unset Pbx value reads as CUCM, not None.
    /// </summary>
    public enum Pbx
    {
        CUCM,
        Broadworks,
        CUCMZygo,
        LYNC,
        SUX,
        Default,
        None,
        Dtag,
        Siemens,
        Alcatel,
        // PBX kinds ZyDesk's user columns and settings name (Auto: detect from the user's data)
        Unknown = 10,
        ZPieNet = 11,
        Asterisk = 12,
        Auto = 13,
        Xpbx = 14,
        BellecomNet = 15,
        Panasonic = 16,
        BroadWorks = Broadworks,
        CiscoUCM = CUCM,
        Ocs = LYNC,
    }
}
