namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
    /// <summary>
    /// New is 0, so an unset FieldType reads as New, not Unknown.
    /// </summary>
    public enum FieldType
    {
        New,
        Override,
        Unknown,
        // type ZyDesk's extended-directory settings give a new column
        user = 3,
    }
}
