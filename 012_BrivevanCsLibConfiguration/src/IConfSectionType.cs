namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Interface for key-based collection of values
    /// </summary>
    public interface IConfSectionType<TKey, TType>
    {
        /// <summary>
        /// Returns noexistvalue instead of failing when the key is absent.
        /// </summary>
        TType Read(TKey key, TType noexistvalue);
        TType this[TKey key] { get; }
    }
}
