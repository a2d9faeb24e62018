namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Looks up an enum member by its name, ignoring case, where no member has that exact name;
    /// names that TEnum lacks (and null) are not defined. Used to read enum values stored as text.
    /// </summary>
    public static class EnumMap<TEnum>
    {
        private static readonly Dictionary<string, TEnum> map = Build(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, TEnum> exact = Build(StringComparer.Ordinal);

        private static Dictionary<string, TEnum> Build(StringComparer comparer)
        {
            Dictionary<string, TEnum> result = new Dictionary<string, TEnum>(comparer);
            if (typeof(TEnum).IsEnum)
            {
                foreach (string name in Enum.GetNames(typeof(TEnum)))
                {
                    result[name] = (TEnum)Enum.Parse(typeof(TEnum), name);
                }
            }
            return result;
        }

        public static bool IsDefined(string name)
        {
            return name != null && map.ContainsKey(name);
        }

        public static TEnum Get(string name)
        {
            TEnum value;
            return exact.TryGetValue(name, out value) ? value : map[name];
        }
    }
}
