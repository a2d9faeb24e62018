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
        Alcatel
    }
}
