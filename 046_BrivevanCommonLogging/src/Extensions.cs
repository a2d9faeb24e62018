namespace Brivevan.Common.Logging
{
    /// <summary>
    /// The cast to long comes before the multiplications, so 3000 MB gives 3,145,728,000 bytes
    /// instead of overflowing int.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Converts a megabyte value to bytes.
        /// </summary>
        /// <param name="value">The integer value to convert to bytes.</param>
        public static long MbToB(this int value) => (long)value * 1024 * 1024;
    }
}
