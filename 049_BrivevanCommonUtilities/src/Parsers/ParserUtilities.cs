/*
 * Extension methods that convert strings, integers and objects into enums, numbers, dates, GUIDs
 * and booleans. Each conversion takes one of three styles: it returns a default the caller
 * supplies, it returns null, or it throws an Exception whose message names the expected kind.
 * ParseStringToBool relies on ParseStringToBoolNullable, and ParseIntToBoolOrDefault relies on
 * ParseOrDefault. Dates are parsed with the invariant culture, but the int and double parsers pass
 * no provider, so they follow the current culture.
 */
using System;
using System.Globalization;

namespace Brivevan.Common.Utilities.Parsers
{
    public static class ParserUtilities
    {
        /// <summary>
        /// Parse a string to an enum value, or return the given default value if fail.
        /// </summary>
        public static T ParseToEnum<T>(this string value, T defaultValue) where T : struct
        {
            // Matching ignores case, so "red" and "RED" both find a member named Red.
            // Enum.TryParse also accepts numeric text, so "7" succeeds even when no member has the
            // value 7. Enum.TryParse throws ArgumentException when T is not an enum type.
            if (!Enum.TryParse(value, true, out T result))
            {
                return defaultValue;
            }

            return result;
        }

        /// <summary>
        /// Parse an integer to an enum value, or return the given default value if fail.
        /// </summary>
        public static T ParseToEnum<T>(this int value, T defaultValue) where T : struct
        {
            // An integer is accepted only when a member has exactly that value. With A = 1 and B =
            // 2, the combination 3 is not defined and yields defaultValue. IsDefined throws when
            // T's underlying type is not int.
            if (!Enum.IsDefined(typeof(T), value))
            {
                return defaultValue;
            }

            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>
        /// Parse an object to the given value. Will throw if the target type is not reachable from the input type.
        /// </summary>
        public static T Parse<T>(this object obj)
        {
            var type = typeof(T);
            // Convert.ChangeType cannot target Nullable<>. For T = int?, a null input returns null
            // at once, and any other input is converted to int instead.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                if (obj == null)
                {
                    return default(T);
                }

                type = Nullable.GetUnderlyingType(type);
            }

            // The conversion uses IConvertible with the current culture, so Parse<int?>("42")
            // gives 42. A null input to a non-nullable value type throws here, and so does text
            // that does not parse.
            return (T)Convert.ChangeType(obj, type);
        }

        /// <summary>
        /// Parse an object to the given value, or return the default value for the target type if failed.
        /// </summary>
        public static T ParseOrDefault<T>(this object obj)
        {
            var type = typeof(T);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                if (obj == null)
                {
                    return default(T);
                }

                type = Nullable.GetUnderlyingType(type);
            }

            // Every exception is swallowed and default(T) is returned. Callers therefore cannot
            // tell a failure from an input that really converts to 0 or null.
            try
            {
                return (T)Convert.ChangeType(obj, type);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Parse an object to a bool by first parsing it to an int, then comparing it to 1.
        /// </summary>
        public static bool ParseIntToBoolOrDefault(this object obj)
        {
            // Only a value that converts to exactly 1 gives true. "2" converts to 2, and "abc" or
            // null fail and become 0, so all three give false.
            return ParseOrDefault<int>(obj) == 1;
        }

        public static DateTime ParseStringToDateTime(this string val, string format)
        {
            // The text must match format exactly under the invariant culture, so machine settings
            // do not matter. Null or mismatched text throws.
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
            {
                throw new Exception("Received value that was supposed to be datetime but was not");
            }

            return value;
        }

        public static DateTime ParseStringToDateTime(this string val, string format, DateTime defaultValue)
        {
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
            {
                return defaultValue;
            }

            return value;
        }

        public static DateTime ParseStringToDateTime(this string val)
        {
            // This overload accepts any layout the invariant culture recognises, not one fixed
            // format.
            if (!DateTime.TryParse(val, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
            {
                throw new Exception("Received value that was supposed to be datetime but was not");
            }

            return value;
        }

        public static int? ParseStringToIntNullable(this string val)
        {
            // With no provider, the current culture and the Integer style apply. Surrounding
            // whitespace and a sign pass, but "1,000", "1.5" and values beyond int range give
            // null.
            if (!int.TryParse(val, out int value))
            {
                return null;
            }

            return value;
        }

        public static int ParseStringToInt(this string val, int defaultValue)
        {
            if (!int.TryParse(val, out int value))
            {
                return defaultValue;
            }

            return value;
        }

        public static int ParseStringToInt(this string val, string name)
        {
            if (!int.TryParse(val, out int value))
            {
                throw new Exception($"Received value for {name} that was supposed to be integer but was not");
            }

            return value;
        }

        public static int ParseStringToInt(this string val)
        {
            if (!int.TryParse(val, out int value))
            {
                throw new Exception("Received value that was supposed to be integer but was not");
            }

            return value;
        }

        public static double ParseStringToDouble(this string val, double defaultValue)
        {
            // The decimal separator comes from the current culture. Where '.' is the group
            // separator, "1.5" can read as 15.
            if (!double.TryParse(val, out double value))
            {
                return defaultValue;
            }

            return value;
        }

        public static double? ParseStringToDoubleNullable(this string val)
        {
            if (!double.TryParse(val, out double value))
            {
                return null;
            }

            return value;
        }

        public static long ParseStringToLong(this string val)
        {
            if (!long.TryParse(val, out long value))
            {
                throw new Exception("Received value that was supposed to be long but was not");
            }

            return value;
        }

        public static Guid ParseStringToGuid(this string val)
        {
            if (!Guid.TryParse(val, out Guid guid))
            {
                throw new Exception("Received GUID that was not in GUID format");
            }

            return guid;
        }

        public static bool ParseStringToBool(this string val, bool defaultValue = false)
        {
            // Whatever the nullable parser rejects, such as null, "" or "yes", falls back to
            // defaultValue.
            bool? value = val.ParseStringToBoolNullable();

            if (value == null)
            {
                return defaultValue;
            }

            return value.GetValueOrDefault();
        }

        public static bool? ParseStringToBoolNullable(this string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            // Lower-casing makes the words case-insensitive. Only the exact digits "0" and "1" are
            // accepted, so "2" or " 1" give null.
            switch (val.ToLower())
            {
                case "false":
                    return false;

                case "true":
                    return true;

                case "0":
                    return false;

                case "1":
                    return true;
            }

            return null;
        }

        public static string ParseBoolToString(this bool val)
        {
            if (val == false)
            {
                return "0";
            }

            return "1";
        }

        public static int ParseBoolToInt(this bool val)
        {
            if (val == false)
            {
                return 0;
            }

            return 1;
        }

        public static bool ParseIntToBool(this int val, bool defaultValue = false)
        {
            // Only 0 and 1 map to a bool. Any other value, such as 2, returns defaultValue rather
            // than counting non-zero as true.
            switch (val)
            {
                case 0:
                    return false;

                case 1:
                    return true;
            }

            return defaultValue;
        }
    }
}
