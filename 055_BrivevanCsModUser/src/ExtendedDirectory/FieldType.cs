namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
    /// <summary>
    /// New is 0, so an unset FieldType reads as New, not Unknown.
    /// </summary>
    public enum FieldType
    {
        New,
        Override,
        Unknown
    }
}
