using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Utilities.Collections
{
    /// <summary>
    /// Contains extensions for dictionaries.
    /// </summary>
    public static class DictionaryUtilities
    {
        //
        // Summary:
        //     Determines whether the two specified dictionaries contains equal entries.
        //
        // Parameters:
        //   dictionary1:
        //     The first dictionary.
        //
        //   dictionary2:
        //     The second dictionary.
        //
        // Type parameters:
        //   TKey:
        //     The type of the key.
        //
        //   TValue:
        //     The type of the value.
        //
        // Returns:
        //     True if the two specified dictionaries contains equal entries; false if they do not.
        public static bool EntriesEquals<TKey, TValue>(this Dictionary<TKey, TValue> dictionary1, Dictionary<TKey, TValue> dictionary2)
        {
            // Differing counts settle the result early. With equal counts, an empty Except means
            // every pair of dictionary1 also appears in dictionary2. Except compares whole
            // KeyValuePairs with default equality, so values are compared with their Equals.
            // Example: {a:1,b:2} against {a:1,b:3} leaves (b,2), so the result is false.
            if (dictionary1.Count != dictionary2.Count)
            {
                return false;
            }

            // ReSharper disable once SimplifyLinqExpression
            return !dictionary1.Except(dictionary2).Any();
        }

        //
        // Summary:
        //     Gets the hash code based on the entries of the specified dictionary.
        //
        // Parameters:
        //   dictionary:
        //     The dictionary to get the hash code for.
        //
        // Type parameters:
        //   TKey:
        //     The type of the key.
        //
        //   TValue:
        //     The type of the value.
        //
        // Returns:
        //     The has code based on the entries of the specified dictionary.
        public static int GetEntriesHashCode<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
        {
            // XOR ignores order, so dictionaries with equal entries hash the same whatever their
            // enumeration order. A null value contributes 0. Example: a key hash of 5 and a value
            // hash of 3 add 5^3 = 6. A pair whose key and value hashes are equal contributes 0.
            var hash = 0;
            foreach (var keyValuePair in dictionary)
            {
                hash = hash ^ keyValuePair.Key.GetHashCode() ^ (keyValuePair.Value != null ? keyValuePair.Value.GetHashCode() : 0);
            }

            return hash;
        }

        /// <summary>
        /// Updates the specified dictionary with the new dictionary and outputs all the add, update and deletes in each of the out parameters.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary to update.</param>
        /// <param name="newDictionary">Dictionary with new values.</param>
        /// <param name="allowedKeys">List of allowed keys. If value is null all keys are allowed, otherwise only keys whitelisted will be copied or deleted.</param>
        /// <param name="valueComparer">Value comparer.</param>
        /// <param name="added">Added values.</param>
        /// <param name="updated">Updated values.</param>
        /// <param name="deleted">Deleted values.</param>
        public static void Update<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> newDictionary, List<TKey> allowedKeys, Func<TValue, TValue, bool> valueComparer, out Dictionary<TKey, TValue> added, out Dictionary<TKey, TValue> updated, out Dictionary<TKey, TValue> deleted)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (newDictionary == null)
                throw new ArgumentNullException(nameof(newDictionary));
            if (valueComparer == null)
                throw new ArgumentNullException(nameof(valueComparer));

            // The out dictionaries are always new. They come back empty when nothing changed or
            // when allowedKeys filters out every key.
            added = new Dictionary<TKey, TValue>();
            updated = new Dictionary<TKey, TValue>();
            deleted = new Dictionary<TKey, TValue>();

            // ToList snapshots the entries, so removing from dictionary inside the loop does not
            // invalidate the enumerator.
            foreach (var keyValuePair in dictionary.ToList())
            {
                // Allowed keys is null (all keys allowed) or the key is allowed.
                if ((allowedKeys == null) || (allowedKeys.Contains(keyValuePair.Key)))
                {
                    // If the new dictionary doesn't contain the key, remove the row.
                    if (!newDictionary.ContainsKey(keyValuePair.Key))
                    {
                        dictionary.Remove(keyValuePair.Key);
                        // deleted records the value the key held before removal.
                        deleted.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }

            // Keys removed above are absent from newDictionary, so this pass only sees shared keys
            // and new ones.
            foreach (var keyValuePair in newDictionary)
            {
                // Allowed keys is null (all keys allowed) or the key is allowed.
                if ((allowedKeys == null) || (allowedKeys.Contains(keyValuePair.Key)))
                {
                    // Check if the dictionary contains the key.
                    if (dictionary.TryGetValue(keyValuePair.Key, out var oldValue))
                    {
                        // Check if the value needs to be updated.
                        if (!valueComparer(keyValuePair.Value, oldValue))
                        {
                            dictionary[keyValuePair.Key] = keyValuePair.Value;
                            updated.Add(keyValuePair.Key, keyValuePair.Value);
                        }
                    }
                    else
                    {
                        // The value didn't exist in the list, add it.
                        dictionary.Add(keyValuePair.Key, keyValuePair.Value);
                        // added and updated both hold the values taken from newDictionary.
                        added.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the specified dictionary with the new dictionary and outputs all the add, update and deletes in each of the out parameters.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary to update.</param>
        /// <param name="newDictionary">Dictionary with new values.</param>
        /// <param name="valueComparer">Value comparer.</param>
        /// <param name="added">Added values.</param>
        /// <param name="updated">Updated values.</param>
        /// <param name="deleted">Deleted values.</param>
        public static void Update<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> newDictionary, Func<TValue, TValue, bool> valueComparer, out Dictionary<TKey, TValue> added, out Dictionary<TKey, TValue> updated, out Dictionary<TKey, TValue> deleted)
        {
            // Passing null for allowedKeys lets every key be deleted, updated or added.
            Update(dictionary, newDictionary, null, valueComparer, out added, out updated, out deleted);
        }

        /// <summary>
        /// Updates the specified dictionary with the new dictionary and outputs all the add, update and deletes in each of the out parameters.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary to update.</param>
        /// <param name="newDictionary">Dictionary with new values.</param>
        /// <param name="valueComparer">Value comparer.</param>
        /// <param name="added">Added values.</param>
        /// <param name="updated">Updated values.</param>
        /// <param name="deleted">Deleted values.</param>
        public static void Update<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> newDictionary, IEqualityComparer<TValue> valueComparer, out Dictionary<TKey, TValue> added, out Dictionary<TKey, TValue> updated, out Dictionary<TKey, TValue> deleted)
        {
            Update(dictionary, newDictionary, null, valueComparer.Equals, out added, out updated, out deleted);
        }

        /// <summary>
        /// Updates the specified dictionary with the new dictionary and outputs all the add, update and deletes in each of the out parameters.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary to update.</param>
        /// <param name="newDictionary">Dictionary with new values.</param>
        /// <param name="allowedKeys">List of allowed keys. If value is null all keys are allowed, otherwise only keys whitelisted will be copied or deleted.</param>
        /// <param name="valueComparer">Value comparer.</param>
        /// <param name="added">Added values.</param>
        /// <param name="updated">Updated values.</param>
        /// <param name="deleted">Deleted values.</param>
        public static void Update<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> newDictionary, List<TKey> allowedKeys, IEqualityComparer<TValue> valueComparer, out Dictionary<TKey, TValue> added, out Dictionary<TKey, TValue> updated, out Dictionary<TKey, TValue> deleted)
        {
            Update(dictionary, newDictionary, allowedKeys, valueComparer.Equals, out added, out updated, out deleted);
        }

        /// <summary>
        /// Gets the value under the specific key in the dictionary, or throws an exception if it doesn't exist.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Target dictionary.</param>
        /// <param name="key">Key to get value for.</param>
        /// <param name="createException">Function for creating excepton if key doesn't exist.</param>
        /// <returns>Value under the specific key.</returns>
        public static TValue GetOrThrow<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, Func<Exception> createException)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            // For a value-type key this check is always false. Only null references and null
            // Nullable keys are rejected.
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (createException == null)
                throw new ArgumentNullException(nameof(createException));
            if (dictionary.TryGetValue(key, out var value))
                return value;
            // createException is called only on a miss, so no exception object is built when the
            // key is found.
            throw createException();
        }

        /// <summary>
        /// Gets the value under the specific key in the dictionary. If the key doesn't exist, the function addFunc is invoked to add the value.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Target dictionary.</param>
        /// <param name="key">Key to get value for.</param>
        /// <param name="addFunc">Function that gets invoked if the key isn't present.</param>
        /// <returns>Value under the specific key.</returns>
        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, Func<TValue> addFunc)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (addFunc == null)
                throw new ArgumentNullException(nameof(addFunc));
            if (dictionary.TryGetValue(key, out var value))
                return value;
            // addFunc runs only on a miss. If it throws, nothing is added. If addFunc itself adds
            // the same key, the Add below throws ArgumentException.
            value = addFunc();
            dictionary.Add(key, value);
            return value;
        }

        /// <summary>
        /// Gets the value under the specific key in the dictionary, or the default value of type TValue if it doesn't exist.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Target dictionary.</param>
        /// <param name="key">Key to get value for.</param>
        /// <returns>Value under the specific key.</returns>
        public static TValue GetOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (dictionary.TryGetValue(key, out var value))
                return value;
            // This is null for reference types and zero for numeric types, so a miss cannot be
            // told apart from a stored default value.
            return default;
        }

        /// <summary>
        /// Gets the value under the specific key in the dictionary, or the default value of type TValue if it doesn't exist.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Target dictionary.</param>
        /// <param name="key">Key to get value for.</param>
        /// <returns>Value under the specific key.</returns>
        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            // Calls with a Dictionary argument bind to the Dictionary overload above, because that
            // overload is more specific. This one serves other IDictionary implementations.
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (dictionary.TryGetValue(key, out var value))
                return value;
            return default;
        }

        /// <summary>
        /// Adds a key and value to the dictionary if the dictionary doesn't already contain the key.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary.</param>
        /// <param name="key">Key to add.</param>
        /// <param name="value">Value to add.</param>
        /// <returns>True if value was added, false if the key is already present.</returns>
        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            // An existing key is left with its current value, and false is returned.
            if (dictionary.ContainsKey(key))
                return false;
            dictionary.Add(key, value);
            return true;
        }

        /// <summary>
        /// Gets a value and removes it from the dictionary.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary.</param>
        /// <param name="key">Key under which the value is stored.</param>
        /// <param name="value">Value of the key.</param>
        /// <returns>True if the key was found in the dictionary, false otherwise.</returns>
        public static bool TryRemove<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, out TValue value)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            // On a miss, value is default and the dictionary is unchanged.
            if (!dictionary.ContainsKey(key))
            {
                value = default;
                return false;
            }

            value = dictionary[key];
            dictionary.Remove(key);
            return true;
        }

        /// <summary>
        /// Adds a key and value to the dictionary if the dictionary doesn't already contain the key, otherwise throws a provided exception.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Dictionary.</param>
        /// <param name="key">Key to add.</param>
        /// <param name="value">Value to add.</param>
        /// <param name="createException">Function for creating an exception.</param>
        public static void AddOrThrow<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value, Func<Exception> createException)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            // Null values are rejected here, although Dictionary itself accepts them.
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            if (createException == null)
                throw new ArgumentNullException(nameof(createException));
            // An existing key throws the caller's exception, and the stored value is left as it
            // is.
            if (dictionary.ContainsKey(key))
                throw createException();
            dictionary.Add(key, value);
        }

        /// <summary>
        /// Adds the provided dictionary into another dictionary.
        /// </summary>
        /// <typeparam name="TKey">Key type.</typeparam>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="dictionary">Target dictionary.</param>
        /// <param name="addDictionary">Dictionary to add.</param>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> addDictionary)
        {
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
            if (addDictionary == null)
                throw new ArgumentNullException(nameof(addDictionary));
            foreach (var keyValuePair in addDictionary)
            {
                // Add throws on the first key already present. Entries copied before that key stay
                // in the target, so a failure can leave it partly filled.
                dictionary.Add(keyValuePair.Key, keyValuePair.Value);
            }
        }

        /// <summary>
        /// Adds the value under the specified key if the key doesn't already exist.
        /// </summary>
        /// <typeparam name="TKey">Type of the key.</typeparam>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="dictionary">This dictionary.</param>
        /// <param name="key">Key of the value.</param>
        /// <param name="value">Value to set.</param>
        /// <returns>Value previously under the key or missing value.</returns>
        public static TValue AddIfAbsent<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (ReferenceEquals(dictionary, null))
                throw new ArgumentNullException(nameof(dictionary));
            if (ReferenceEquals(key, null))
                throw new ArgumentNullException(nameof(key));
            // Null values are rejected even when the key is already present and nothing would be
            // stored.
            if (ReferenceEquals(value, null))
                throw new ArgumentNullException(nameof(value));

            // When the key exists, the stored value is returned and the value argument is ignored.
            if (dictionary.TryGetValue(key, out var returnValue))
            {
                return returnValue;
            }
            // The key is known to be absent, so the indexer adds a new entry. The return is then
            // the value just stored.
            dictionary[key] = value;
            return value;
        }

        /// <summary>
        /// Adds a created value under the specified key if the key doesn't already exist.
        /// </summary>
        /// <typeparam name="TKey">Type of the key.</typeparam>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="dictionary">This dictionary.</param>
        /// <param name="key">Key of the value.</param>
        /// <param name="createValue">Function to create the value to add.</param>
        /// <returns>Value previously under the key or missing value.</returns>
        public static TValue AddIfAbsent<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> createValue)
        {
            if (ReferenceEquals(dictionary, null))
                throw new ArgumentNullException(nameof(dictionary));
            if (ReferenceEquals(key, null))
                throw new ArgumentNullException(nameof(key));
            if (createValue == null)
                throw new ArgumentNullException(nameof(createValue));

            if (dictionary.TryGetValue(key, out var returnValue))
            {
                return returnValue;
            }

            // createValue runs only when the key is missing. Its result may be null, because this
            // overload does not check it.
            var value = createValue();
            dictionary[key] = value;
            return value;
        }
    }
}
