using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;



namespace Brivevan.Common.Utilities.Collections
{
    /// <summary>
    /// Static class with utility functions on the IEnumerable type
    /// </summary>
    public static class EnumerableUtilities
    {
        /// <summary>
        /// Wraps the HashSet constructor, so duplicates in source are dropped and a null source is
        /// rejected by that constructor.
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
        {
            return new HashSet<T>(source);
        }

        /// <summary>
        /// Creates a Dictionary<TKey, TValue> from an IEnumerable<TSource>. The difference with 
        /// standard ToDictionary is that this version is suitable for when a template value
        /// is used and the ToDictionary would lead to "An item with the same key has already been added".
        /// Instead it will only add the first element as key+value pair, all the duplicates
        /// will not be added.
        /// </summary>
        /// <typeparam name="TElement">The type of the elements of source.</typeparam>
        /// <typeparam name="TKey">The type of the keys returned by keySelector.</typeparam>
        /// <typeparam name="TValue">The type of the values returned by valueSelector.</typeparam>
        /// <param name="source">An IEnumerable<T> to create a Dictionary<TKey,TValue> from.</param>
        /// <param name="keySelector">A function to get the key for the dictionary from an element.</param>
        /// <param name="valueSelector">A function to get the value for the dictionary from an element.</param>
        /// <param name="duplicateKeys">The duplicate keys that where present in the orginal IEnumerable.</param>
        /// <returns>A Dictionary<TKey,TValue> that contains the elements from the input sequence.</returns>
        /// <exception cref="ArgumentNullException"><i>source</i>, <i>keySelector</i> or <i>valueSelector</i> are <b>null</b>.</exception>
        public static Dictionary<TKey, TValue> ToDictionaryGetDuplicateKeys<TElement, TKey, TValue>(this IEnumerable<TElement> source, Func<TElement, TKey> keySelector, Func<TElement, TValue> valueSelector, out List<TKey> duplicateKeys)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (keySelector == null)
            {
                throw new ArgumentNullException("keySelector");
            }
            if (valueSelector == null)
            {
                throw new ArgumentNullException("valueSelector");
            }
            // The first element seen for a key wins: its value is kept and later elements with the
            // same key are skipped.
            Dictionary<TKey, TValue> resultDictionary = new Dictionary<TKey, TValue>();
            HashSet<TKey> keysAdded = new HashSet<TKey>();
            foreach (TElement element in source)
            {
                TKey key = keySelector(element);
                // ContainsKey is checked before valueSelector runs, so valueSelector is called
                // only once per distinct key.
                if (resultDictionary.ContainsKey(key))
                {
                    // A HashSet records each duplicated key once, however often it repeats. For
                    // keys a, b, a, a the result is {a, b} and duplicateKeys is [a].
                    keysAdded.Add(key);
                    continue;
                }
                else
                {
                    resultDictionary.Add(key, valueSelector(element));
                }
            }
            // The out list is always assigned, and it is empty when no key repeats.
            duplicateKeys = keysAdded.ToList();
            return resultDictionary;
        }


        /// <summary>
        /// Creates a Dictionary<TKey, List<TValue>> from an IEnumerable<TValue>. The difference with 
        /// standard ToDictionary is that this version is suitable for when a template value
        /// is used and the ToDictionary would lead to "An item with the same key has already been added".
        /// Instead it will create a list of values that will be the value of the key.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys returned by keySelector.</typeparam>
        /// <typeparam name="TValue">The type of the elements of source.</typeparam>
        /// <param name="source">An IEnumerable<T> to create a Dictionary<TKey,List<TValue>> from.</param>
        /// <param name="keySelector">A function to get the key for the dictionary from an element.</param>
        /// <returns>A Dictionary<TKey,List<TValue>> that contains the elements from the input sequence.</returns>
        /// <exception cref="ArgumentNullException"><i>source</i> or <i>keySelector</i> are <b>null</b>.</exception>
        public static Dictionary<TKey, List<TValue>> ToDictionaryWithLists<TKey, TValue>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (keySelector == null)
            {
                throw new ArgumentNullException("keySelector");
            }
            Dictionary<TKey, List<TValue>> resultDictionary = new Dictionary<TKey, List<TValue>>();

            foreach (TValue element in source)
            {
                TKey key = keySelector(element);
                // AddIfAbsent is expected to return the list already stored for the key. A fresh
                // list is built on every element, even when it is not stored.
                List<TValue> list = resultDictionary.AddIfAbsent(key, new List<TValue>());
                // Elements keep their source order within each key's list.
                list.Add(element);
            }
            return resultDictionary;
        }

        /// <summary>
        /// Creates a Dictionary<TKey, List<TValue>> from an IEnumerable<TValue>. The difference with 
        /// standard ToDictionary is that this version is suitable for when a template value
        /// is used and the ToDictionary would lead to "An item with the same key has already been added".
        /// Instead it will create a list of values that will be the value of the key.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys returned by keySelector.</typeparam>
        /// <typeparam name="TValue">The type of the elements of source.</typeparam>
        /// <param name="source">An IEnumerable<T> to create a Dictionary<TKey,List<TValue>> from.</param>
        /// <param name="keySelector">A function to get the key for the dictionary from an element.</param>
        /// <param name="valueSelector">A function to get the value for the dictionary from an element.</param>
        /// <returns>A Dictionary<TKey,List<TValue>> that contains the elements from the input sequence.</returns>
        /// <exception cref="ArgumentNullException"><i>source</i>, <i>keySelector</i> or <i>valueSelector</i> are <b>null</b>.</exception>
        public static Dictionary<TKey, List<TValueReturn>> ToDictionaryWithLists<TKey, TValue, TValueReturn>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector, Func<TValue, TValueReturn> valueSelector)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (keySelector == null)
            {
                throw new ArgumentNullException("keySelector");
            }
            if (valueSelector == null)
            {
                throw new ArgumentNullException("valueSelector");
            }

            Dictionary<TKey, List<TValueReturn>> resultDictionary = new Dictionary<TKey, List<TValueReturn>>();

            foreach (TValue element in source)
            {
                TKey key = keySelector(element);
                List<TValueReturn> list = resultDictionary.AddIfAbsent(key, new List<TValueReturn>());
                // valueSelector runs for every element, duplicates included, unlike
                // ToDictionaryGetDuplicateKeys.
                list.Add(valueSelector(element));
            }
            return resultDictionary;
        }


        /// <summary>
        /// Performs the specified action on an IEnumerable
        /// </summary>
        /// <typeparam name="T">Generic type</typeparam>
        /// <param name="source">Enumerable to loop through</param>
        /// <param name="action">Action to execute on the enumerable</param>        
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // The source is enumerated at once, not deferred, and an exception from action stops
            // the loop.
            foreach (T item in source)
            {
                action(item);
            }
        }



        /// <summary>
        /// The null checks run as soon as the method is called, but the returned sequence is lazy:
        /// selector and where run only when it is enumerated.
        /// </summary>
        public static IEnumerable<TResult> SelectWhereResult<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector, Func<TResult, bool> where)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }
            if (where == null)
            {
                throw new ArgumentNullException("where");
            }
            return source.Select(selector).Where(where);
        }

        public static IEnumerable<TResult> SelectWhereNotDefault<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }
            // Drops results equal to default(TResult), so for value types a real zero or false
            // result is dropped too. For ints, results 0, 3, 0 give 3.
            return source.Select(selector).Where(result => !EqualityComparer<TResult>.Default.Equals(result, default(TResult)));
        }

        /// <summary>
        /// Converts the content of the list to a delimited string using the
        /// default ListSeparator of the Current Culture
        /// </summary>
        /// <remarks>By default an T.ToString() is applied to create the items representations</remarks>
        /// <typeparam name="T">Type of the collection to iterate on</typeparam>
        /// <param name="source">List to iterate</param>
        /// <returns>A string containing the member values separated by the default ListSeparator</returns>
        /// <exception cref="System.ArgumentNullException">source is null</exception>
        public static string ToDelimitedString<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // ListSeparator depends on the current culture, so the output can differ between
            // machines. For example it may be "," or ";".
            return source.ToDelimitedString(x => x.ToString(), CultureInfo.CurrentCulture.TextInfo.ListSeparator);
        }

        /// <summary>
        /// Converts the content of the list to a delimited string using the
        /// default ListSeparator of the Current Culture, uses a converter function
        /// to convert each item in the list to its string representation
        /// </summary>
        /// <typeparam name="T">Type of the collection to iterate on</typeparam>
        /// <param name="source">List to iterate</param>
        /// <param name="converter">Convert item to a string</param>
        /// <returns>String containing list elements separated by the default ListSeparator</returns>
        /// <exception cref="System.ArgumentNullException">source is null OR converter is null</exception>
        /// <remarks>Usually used with lambda expressions like (x, y) => ..do something to x..</remarks>
        public static string ToDelimitedString<T>(this IEnumerable<T> source, Func<T, string> converter)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (converter == null)
            {
                throw new ArgumentNullException("converter");
            }
            return source.ToDelimitedString(converter, CultureInfo.CurrentCulture.TextInfo.ListSeparator);
        }

        /// <summary>
        /// Converts the content of the list to a delimited string using a specified
        /// separator
        /// </summary>
        /// <typeparam name="T">Type of the collection to iterate on</typeparam>
        /// <param name="source">List to iterate</param>
        /// <param name="separator">String to separate the items in the list (example: ",")</param>
        /// <returns>String containing list elements separated by the separator string, null if source is null</returns>
        /// <exception cref="System.ArgumentNullException">separator is null</exception>
        /// <remarks>By default an T.ToString() is applied to create the items representations</remarks>
        public static string ToDelimitedString<T>(this IEnumerable<T> source, string separator)
        {
            // Unlike the other overloads, a null source returns null here instead of throwing,
            // while a null separator still throws.
            if (separator == null)
            {
                throw new System.ArgumentNullException("separator");
            }
            if (source == null)
            {
                return null;
            }
            // x.ToString() throws on a null item, so the sequence must hold no nulls.
            return source.ToDelimitedString(x => x.ToString(), separator);
        }

        /// <summary>
        /// Converts the content of the enumerable to a delimited string using a specified
        /// separator, uses a converter function to convert each item in the list to its string representation</summary>
        /// 
        /// <typeparam name="T">Type of the collection to iterate on</typeparam>
        /// <param name="source">Enumerable to iterate</param>
        /// <param name="converter">Convert item to a string</param>
        /// <param name="separator">String to separate the items in the list (example: ",")</param>
        /// <returns>String containing list elements separated by the separator string</returns>
        /// <exception cref="ArgumentNullException">source is null OR converter is null OR separator is null</exception>
        public static string ToDelimitedString<T>(this IEnumerable<T> source, Func<T, string> converter, string separator)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (converter == null)
            {
                throw new ArgumentNullException("converter");
            }
            if (separator == null)
            {
                throw new ArgumentNullException("separator");
            }
            // An empty source gives an empty string. Items the converter maps to null appear as
            // empty entries between separators.
            return string.Join(separator, source.Select(converter).ToArray());
        }

        public static IList<T> ToListSafe<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // An IList source is returned as the same instance, not a copy, so changes made
            // through the result affect the caller's collection.
            return source as IList<T> ?? source.ToList();
        }


        /// <summary>
        /// Return first item or throws an exception
        /// </summary>
        /// <typeparam name="TSource">Generic type</typeparam>
        /// <param name="source">IEnumerable<TSource></param>
        /// <param name="createException">Function to create the exception if no element exists</param>
        /// <returns>First item or throws an exception</returns>
        public static TSource FirstOrThrow<TSource>(this IEnumerable<TSource> source, Func<Exception> createException)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (createException == null)
            {
                throw new ArgumentNullException("createException");
            }
            // Only the first element is read, so an infinite or costly sequence is not enumerated
            // further.
            foreach (TSource item in source)
            {
                return item;
            }
            // The exception is created only when nothing matches, so createException is not called
            // on success.
            throw createException();
        }

        /// <summary>
        /// Return first item or throws an exception
        /// </summary>
        /// <typeparam name="TSource">Generic type</typeparam>
        /// <param name="source">IEnumerable<TSource></param>
        /// <param name="predicate">Predicate used to evaluate if element meets criteria</param>
        /// <param name="createException">Function to create the exception if no element exists</param>
        /// <returns>First item or throws an exception</returns>
        public static TSource FirstOrThrow<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate, Func<Exception> createException)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (predicate == null)
            {
                throw new ArgumentNullException("predicate");
            }
            if (createException == null)
            {
                throw new ArgumentNullException("createException");
            }
            foreach (TSource item in source)
            {
                if (predicate(item))
                {
                    return item;
                }
            }
            throw createException();
        }

    }
}
