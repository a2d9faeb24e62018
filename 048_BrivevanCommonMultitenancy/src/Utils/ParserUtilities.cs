namespace Brivevan.Common.Multitenancy.Utils
{
    internal static class ParserUtilities
    {
        /// <summary>
        /// Parse string to nullable int
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static int? ParseStringToIntNullable(this string val)
        {
            // Null, empty, non-numeric or out-of-range text gives null. Parsing follows the
            // current culture.
            int parseResult;
            return int.TryParse(val, out parseResult) ? parseResult : (int?)null;
        }

        /// <summary>
        /// Parse string to int
        /// </summary>
        /// <param name="val"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static int ParseStringToInt(this string val, int defaultValue)
        {
            int parseResult;
            // Any unparsable text, including null, falls back to defaultValue.
            return int.TryParse(val, out parseResult) ? parseResult : defaultValue;
        }

        /// <summary>
        /// Parse string to double
        /// </summary>
        /// <param name="val"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static double ParseStringToDouble(this string val, double defaultValue)
        {
            // The decimal and group separators come from the current culture, so the same text can
            // parse differently on other machines.
            double parseResult;
            return double.TryParse(val, out parseResult) ? parseResult : defaultValue;
        }

        /// <summary>
        /// Parse string to nullable double
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static double? ParseStringToDoubleNullable(this string val)
        {
            double parseResult;
            return double.TryParse(val, out parseResult) ? parseResult : (double?)null;
        }

        /// <summary>
        /// Parse string to bool
        /// </summary>
        /// <param name="val"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static bool ParseStringToBool(this string val, bool defaultValue = false)
        {
            // Unrecognised text gives defaultValue. For example, "yes" returns false under the
            // default.
            return ParseStringToBoolNullable(val) ?? defaultValue;
        }

        /// <summary>
        /// Parse string to nullable bool
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static bool? ParseStringToBoolNullable(this string val)
        {
            // Accepts only "true"/"false" in any case, and "0"/"1". Anything else, including
            // padded text like " true", gives null.
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            switch (val.ToLower())
            {
                case "false": return false;
                case "true": return true;
                case "0": return false;
                case "1": return true;
                default: return null;
            }
        }
    }
}
