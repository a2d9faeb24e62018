namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Names are written to XML and parsed back, so renaming a member breaks stored data. Unknown
    /// is the fallback.
    /// </summary>
    public enum MobilePhoneState
    {
        Unknown,
        Idle,
        Busy,
        Off,
        BusyQueue,
        OnHold,
        DoNotDisturb,
        Ringing
    }
}
