/*
 * Adds a string extension that the chat request and response types use to turn exact-format
 * timestamp text into a DateTime, with a fallback value.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat
{
    using System;
    using System.Globalization;

    internal static class Extentions
    {
        internal static DateTime ParseStringToDateTime(this string val, string format, DateTime defaultValue)
        {
            DateTime result;
            // Parsing uses the invariant culture with no styles, so the text must match the format
            // exactly. Null, empty or mismatched input returns defaultValue instead of throwing.
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return defaultValue;
            }

            return result;
        }
    }
}
