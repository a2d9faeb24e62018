/*
 * Wraps a private Dictionary but runs every IDictionary member directly on it without taking any
 * lock. Only ReadSafe takes the public ReaderWriterLock, as a reader, to copy the entries. Writers
 * that must not overlap a ReadSafe copy have to acquire the writer lock themselves through the
 * Lock field. Each mutation sets Modified, and it stays set until ResetModified is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Brivevan.Common.Utilities.Collections
{
    public class DictionaryLockable<TKey, TVal> : IDictionary<TKey, TVal>
    {
        private volatile Dictionary<TKey, TVal> _internalDictionary;
        /// <summary>
        /// Add, the indexer setter and Clear set this unconditionally, so Clear sets it even on an
        /// empty dictionary. Remove sets it only when an entry was actually removed.
        /// </summary>
        public bool Modified { get; private set; }

        public void ResetModified()
        {
            Modified = false;
        }
        public bool Initialized { get; private set; }
        public readonly ReaderWriterLock Lock = new ReaderWriterLock();

        public DictionaryLockable(IEnumerable<KeyValuePair<TKey, TVal>> dictionary, bool isReadOnly)
        {
            _internalDictionary = dictionary.ToDictionary(x => x.Key, x => x.Value);
            IsReadOnly = isReadOnly;
        }

        public DictionaryLockable(IEnumerable<KeyValuePair<TKey, TVal>> dictionary)
            : this(dictionary, false)
        {

        }

        public DictionaryLockable()
            : this(new Dictionary<TKey, TVal>())
        {

        }

        public void Add(TKey key, TVal value)
        {
            _internalDictionary.Add(key, value);
            Initialized = true;
            Modified = true;
        }

        public bool ContainsKey(TKey key)
        {
            return _internalDictionary.ContainsKey(key);
        }

        /// <summary>
        /// Returns the dictionary's live collection, which reflects later changes and throws during
        /// enumeration if the dictionary changes meanwhile.
        /// </summary>
        public ICollection<TKey> Keys => _internalDictionary.Keys;

        public bool Remove(TKey key)
        {
            // Removing a missing key returns false and leaves Modified unchanged.
            var result = _internalDictionary.Remove(key);
            if (result)
                Modified = true;
            return result;
        }

        public bool TryGetValue(TKey key, out TVal value)
        {
            var result = _internalDictionary.TryGetValue(key, out var innerVal);
            value = innerVal;
            return result;
        }

        public ICollection<TVal> Values => _internalDictionary.Values;

        public TVal this[TKey key]
        {
            get => _internalDictionary[key];
            set
            {
                _internalDictionary[key] = value;
                Initialized = true;
                Modified = true;
            }
        }

        public void Add(KeyValuePair<TKey, TVal> item)
        {
            _internalDictionary.Add(item.Key, item.Value);
            Initialized = true;
            Modified = true;
        }

        public void Clear()
        {
            _internalDictionary.Clear();
            Modified = true;
        }

        public bool Contains(KeyValuePair<TKey, TVal> item)
        {
            return _internalDictionary.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TVal>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TVal>>)_internalDictionary).CopyTo(array, arrayIndex);
        }

        public int Count => _internalDictionary.Count;

        public bool IsReadOnly { get; private set; }

        public bool Remove(KeyValuePair<TKey, TVal> item)
        {
            var result = ((ICollection<KeyValuePair<TKey, TVal>>)_internalDictionary).Remove(item);
            if (result)
                Modified = true;
            return result;
        }

        public IEnumerator<KeyValuePair<TKey, TVal>> GetEnumerator()
        {
            // The enumerator runs over the live dictionary with no lock held, so a change made
            // during iteration makes it throw.
            return _internalDictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _internalDictionary.GetEnumerator();
        }

        /// <summary>
        /// Retrieves a read safe copy of the dictionary.
        /// </summary>
        public IDictionary<TKey, TVal> ReadSafe()
        {
            Lock.AcquireReaderLock(-1);
            try
            {
                // The copy is taken under the reader lock, so it is kept apart only from writers
                // that hold the writer lock through Lock. The returned dictionary does not see
                // later changes.
                return _internalDictionary.ToDictionary(x => x.Key, x => x.Value);
            }
            finally
            {
                Lock.ReleaseReaderLock();
            }
        }
    }
}
