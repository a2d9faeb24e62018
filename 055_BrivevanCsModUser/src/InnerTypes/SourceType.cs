namespace Brivevan.Cs.Mod.User.InnerTypes
{

    /// <summary>
    /// AD is 0 and so is the default of an unset SourceType.
    /// </summary>
    public enum SourceType
    {
        AD,
        Custom,
        // name ZyDesk's user column uses
        SuitCustom = Custom,
        // names the user editor uses
        Ous = AD,
        Files = Custom,
    }
}
