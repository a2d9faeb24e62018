namespace Brivevan.Cs.Mod.Sametime
{
    /// <summary>
    /// UNKNOWN is -1 so that Connecting starts the remaining values at 0.
    /// </summary>
    public enum Status
    {
        UNKNOWN = -1,
        Connecting = 0,
        Active,
        Offline,
        Away,
        Do_not_disturb,
        Not_using,
        In_meeting,
        Mobile,
        Active_mobile,
        Dont_care,
        Other,
    }
}
