namespace Brivevan.Cs.Mod.Operator.PBX
{
    /// <summary>
    /// Available is 0, so an unset HuntgroupState field reads as Available.
    /// </summary>
    public enum HuntgroupState
    {
        Available,
        Offline,
        ServiceNotAvailable,
        // names ZyDesk's hunt group form uses
        loggin = Available,
        loggout = Offline,
        unavailable = ServiceNotAvailable,
    }
}
