/*
 * Wraps a private Dictionary so that each IDictionary member goes through one of four helpers that
 * hold the shared ReaderWriterLock while a callback runs. Lookups, counts and copies take the
 * reader lock, and mutations take the writer lock. Keys, Values and the enumerators build list
 * snapshots while the lock is held, so callers iterate outside it. Because the lock and the
 * helpers are public, callers can run a multi-step callback as one locked unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Brivevan.Common.Utilities.Collections
{
    public class ConcurrentDictionary<TKey, TVal> : IDictionary<TKey, TVal>
    {
        private volatile Dictionary<TKey, TVal> _internalDictionary;
        /// <summary>
        /// Becomes true after the first Add or indexer set, and nothing here sets it back to false.
        /// The constructors leave it false even when the source already has entries.
        /// </summary>
        public bool Initialized { get; private set; }
        public readonly ReaderWriterLock Lock = new ReaderWriterLock();

        public ConcurrentDictionary(IEnumerable<KeyValuePair<TKey, TVal>> dictionary, bool isReadOnly)
        {
            // Copies the source into a new dictionary that uses the default key comparer.
            // Duplicate keys in the source throw, and so does a null source.
            _internalDictionary = dictionary.ToDictionary(x => x.Key, x => x.Value);
            IsReadOnly = isReadOnly;
        }

        public ConcurrentDictionary(IEnumerable<KeyValuePair<TKey, TVal>> dictionary)
            : this(dictionary, false)
        {

        }

        public ConcurrentDictionary()
            : this(new Dictionary<TKey, TVal>())
        {

        }

        public void Add(TKey key, TVal value)
        {
            PerformWriteAction(x => x.Add(key, value));
            Initialized = true;
        }

        public bool ContainsKey(TKey key)
        {
            return PerformReadFunction(x => x.ContainsKey(key));
        }

        /// <summary>
        /// Copies the keys into a list under the reader lock, so the result is a snapshot that
        /// later writes do not change.
        /// </summary>
        public ICollection<TKey> Keys => PerformReadFunction(x => x.Keys.ToList());

        public bool Remove(TKey key)
        {
            return PerformWriteFunction(x => x.Remove(key));
        }

        public bool TryGetValue(TKey key, out TVal value)
        {
            TVal innerVal = default(TVal);
            // An out parameter cannot be captured by a lambda, so the lookup writes into a local
            // that is copied out after the lock is released.
            bool success = PerformReadFunction(x => x.TryGetValue(key, out innerVal));
            value = innerVal;
            return success;
        }

        public ICollection<TVal> Values => PerformReadFunction(x => x.Values.ToList());

        public TVal this[TKey key]
        {
            // A missing key throws inside the callback, and the finally block in the helper still
            // releases the reader lock.
            get => PerformReadFunction(x => x[key]);
            set
            {
                PerformWriteAction(x => x[key] = value);
                Initialized = true;
            }
        }

        public void Add(KeyValuePair<TKey, TVal> item)
        {
            PerformWriteAction(x => x.Add(item.Key, item.Value));
            Initialized = true;
        }

        public void Clear()
        {
            PerformWriteAction(x => x.Clear());
        }

        public bool Contains(KeyValuePair<TKey, TVal> item)
        {
            return PerformReadFunction(x => x.Contains(item));
        }

        public void CopyTo(KeyValuePair<TKey, TVal>[] array, int arrayIndex)
        {
            PerformReadAction(x => ((ICollection<KeyValuePair<TKey, TVal>>)x).CopyTo(array, arrayIndex));
        }

        public int Count => PerformReadFunction(x => x.Count);

        public bool IsReadOnly { get; private set; }

        public bool Remove(KeyValuePair<TKey, TVal> item)
        {
            return PerformWriteFunction(x => ((ICollection<KeyValuePair<TKey, TVal>>)x).Remove(item));
        }

        public IEnumerator<KeyValuePair<TKey, TVal>> GetEnumerator()
        {
            // Builds a list snapshot under the reader lock, so enumeration afterwards neither
            // holds nor waits on the lock.
            return PerformReadFunction(x => x.ToList()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return PerformReadFunction(x => x.ToList()).GetEnumerator();
        }

        public void PerformReadAction(Action<Dictionary<TKey, TVal>> action)
        {
            // A timeout of -1 waits indefinitely. The release in finally runs even when the
            // callback throws, so a failing callback does not leave the lock held.
            Lock.AcquireReaderLock(-1);
            try
            {
                action(_internalDictionary);
            }
            finally
            {
                Lock.ReleaseReaderLock();
            }
        }

        public void PerformWriteAction(Action<Dictionary<TKey, TVal>> action)
        {
            Lock.AcquireWriterLock(-1);
            try
            {
                action(_internalDictionary);
            }
            finally
            {
                Lock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// The result is returned after the reader lock is released. If the callback returned a
        /// live view instead of a copy, reading it would happen outside the lock, which is why the
        /// members above call ToList inside the callback.
        /// </summary>
        public T PerformReadFunction<T>(Func<Dictionary<TKey, TVal>, T> function)
        {
            Lock.AcquireReaderLock(-1);
            try
            {
                return function(_internalDictionary);
            }
            finally
            {
                Lock.ReleaseReaderLock();
            }
        }

        public T PerformWriteFunction<T>(Func<Dictionary<TKey, TVal>, T> function)
        {
            Lock.AcquireWriterLock(-1);
            try
            {
                return function(_internalDictionary);
            }
            finally
            {
                Lock.ReleaseWriterLock();
            }
        }
    }
}
