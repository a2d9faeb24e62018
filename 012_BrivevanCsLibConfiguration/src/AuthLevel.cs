namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Numeric values are spaced apart, so a level can be compared by its number; NULL at zero is
    /// the default.
    /// </summary>
    public enum AuthLevel
    {
        NULL = 0,
        DefaultUser = 1,
        Administrator = 100
    }
}
