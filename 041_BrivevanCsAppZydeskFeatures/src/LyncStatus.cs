/// <summary>
/// Presence states, with Unknown first so that it is the default value 0.
/// </summary>
public enum LyncStatus
{
    Unknown,
    Available,
    Away,
    Busy,
    DoNotDisturb,
    Inactive,
    BusyInactive,
    Offline,
    Other,
    BeRightBack,
    Forwarded,
    ForwardedPermanent,
}
