/*
 * Extension helpers for IDictionary. GetValues lazily looks up several keys at once, and the two
 * AddIfAbsent overloads either return the value already stored for a key or insert a new one and
 * return it, so callers always get the value that ends up in the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Common.Multitenancy.Utils
{
    internal static class DictionaryUtilities
    {
        /// <summary>
        /// Lookups are deferred until the result is enumerated. Missing keys are skipped, a null
        /// keys array yields nothing, and a key repeated in keys yields its value twice.
        /// </summary>
        internal static IEnumerable<TValue> GetValues<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, params TKey[] keys)
        {
            if (keys != null)
            {
                foreach (var key in keys)
                {
                    TValue value;
                    if (dictionary.TryGetValue(key, out value))
                    {
                        yield return value;
                    }
                }
            }
        }

        internal static TValue AddIfAbsent<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException(nameof(dictionary));
            }
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            TValue dictVal;
            // An existing entry wins, so passing a different value for a key that is already
            // present leaves the dictionary unchanged.
            if (dictionary.TryGetValue(key, out dictVal))
            {
                return dictVal;
            }

            dictionary[key] = value;
            return value;
        }

        internal static TValue AddIfAbsent<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> createValue)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException(nameof(dictionary));
            }
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            if (createValue == null)
            {
                throw new ArgumentNullException(nameof(createValue));
            }

            TValue dictVal;
            if (dictionary.TryGetValue(key, out dictVal))
            {
                return dictVal;
            }

            // The factory runs only when the key is absent, and its result is stored without a
            // null check.
            var value = createValue();

            dictionary[key] = value;
            return value;
        }
    }
}
