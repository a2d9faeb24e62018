namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// FromBody reads these by name from XML, so renaming a member breaks stored data. Disabled is
    /// the default.
    /// </summary>
    public enum MobileForwardState
    {
        Disabled,
        CFU,
        CFB,
        CFNRC,
        CFNRY,
        // name ZyDesk's mobile presence uses
        forwarding = CFU,
    }
}
