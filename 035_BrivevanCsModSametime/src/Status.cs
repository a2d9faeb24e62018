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
        // The names the Sametime plug-in's painter reads; the last five are never reported here.
        LoggedOut = UNKNOWN,
        DoNotDisturb = Do_not_disturb,
        Idle = Not_using,
        InAMeeting = In_meeting,
        BeRightBack = Other + 1,
        InACall,
        Busy,
        Inactive,
        OnThePhone,
    }
}
