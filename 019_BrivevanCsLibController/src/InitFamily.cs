namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Defines the family (init order) for which a component should be initialized before another family.
    /// </summary>
    public enum InitFamily
    {
        /// <summary>
        /// Values must stay 0 to 4. TryInitComponents only runs families 0 through 4.
        /// </summary>
        First = 0,
        Second,
        Third,
        Fourth,
        Fifth,
    }
}
