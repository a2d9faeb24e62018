/*
 * Stores integer cookies under a three-part key: two arbitrary objects and a Type. An outer
 * dictionary maps the first key to an inner dictionary, which maps the second key to a
 * CookieCollection keyed by Type. Add builds any missing level and never overwrites an existing
 * cookie. Set changes only existing entries, Get throws when any level is missing, and Remove
 * deletes levels that become empty, so every first-level entry still present holds at least one
 * cookie.
 */
using System;
using System.Collections.Generic;

namespace EvnoVo
{
    // just what the name says ...

    internal class CookieMultiKeyDictionary
    {
        // nested class
        private class CookieCollection
        {
            /// <summary>
            /// Holds at most one cookie per Type.
            /// </summary>
            Dictionary<Type, int> cookies = new Dictionary<Type, int>();

            /// <summary>
            /// Returns false and keeps the stored cookie when the type is already present, so a
            /// duplicate never replaces a value.
            /// </summary>
            public bool Add(Type type, int cookie)
            {
                bool ret = false;
                if (!cookies.ContainsKey(type))
                {
                    cookies.Add(type, cookie);
                    ret = true;
                }// if
                return ret;
            }// Add

            public bool Remove(Type type)
            {
                bool ret = false;
                if (cookies.ContainsKey(type))
                {
                    cookies.Remove(type);
                    ret = true;
                }// if
                return ret;
            }// Remove

            /// <summary>
            /// Both the getter and the setter throw for an unknown type; the setter never adds a
            /// new entry, so new types must go through Add.
            /// </summary>
            public virtual int this[Type type]
            {
                get
                {
                    if (cookies.ContainsKey(type))
                        return cookies[type];
                    throw new ArgumentOutOfRangeException("Key not found: {0}", type.ToString());
                }
                set
                {
                    if (cookies.ContainsKey(type))
                        cookies[type] = value;
                    else
                        throw new ArgumentOutOfRangeException("Key not found: {0}", type.ToString());
                }
            }// this[]

            public bool Contains(Type type)
            {
                if (cookies.ContainsKey(type))
                    return true;
                return false;
            }// Contains

            public int Count
            {
                get { return cookies.Count; }
            }
        }// class

        // first, second, third, return value
        Dictionary<object, Dictionary<object, CookieCollection>> matrix = new Dictionary<object, Dictionary<object, CookieCollection>>();

        #region Internal members

        /// <summary>
        /// Checks each level in turn and creates only what is missing. For example, on an empty
        /// matrix Add(a, b, T, 5) builds a -&gt; b -&gt; {T: 5} and returns true; a later Add(a, b,
        /// T, 7) falls through all three branches and returns false, leaving 5 in place.
        /// </summary>
        internal bool Add(object key1, object key2, Type key3, int cookie)
        {
            bool ret = false;
            if (!matrix.ContainsKey(key1))
            {
                Dictionary<object, CookieCollection> dict = new Dictionary<object, CookieCollection>();
                dict.Add(key2, new CookieCollection());
                dict[key2].Add(key3, cookie);
                matrix.Add(key1, dict);
                ret = true;
            }
            else if (!matrix[key1].ContainsKey(key2))
            {
                CookieCollection coll = new CookieCollection();
                coll.Add(key3, cookie);
                matrix[key1].Add(key2, coll);
                ret = true;
            }
            else if (!matrix[key1][key2].Contains(key3))
            {
                matrix[key1][key2].Add(key3, cookie);
                ret = true;
            }
            return ret;
        }// Add

        /// <summary>
        /// After removing the type, it prunes the second-level entry and then the first-level entry
        /// if they are now empty. For example, removing the only cookie under (a, b) also removes b
        /// and then a, which lowers Count by one.
        /// </summary>
        internal bool Remove(object key1, object key2, Type key3)
        {
            bool ret = false;

            if (matrix.ContainsKey(key1) && matrix[key1].ContainsKey(key2) &&
                matrix[key1][key2].Contains(key3))
            {
                matrix[key1][key2].Remove(key3);
                if (matrix[key1][key2].Count == 0)
                    matrix[key1].Remove(key2);
                if (matrix[key1].Count == 0)
                    matrix.Remove(key1);
                ret = true;
            }
            return ret;
        }// Remove

        /// <summary>
        /// Updates only an existing cookie and returns false otherwise, rather than creating the
        /// entry as Add does.
        /// </summary>
        internal bool Set(object key1, object key2, Type key3, int cookie)
        {
            bool ret = false;
            if (matrix.ContainsKey(key1) && matrix[key1].ContainsKey(key2) &&
                matrix[key1][key2].Contains(key3))
            {
                matrix[key1][key2][key3] = cookie;
                ret = true;
            }
            return ret;
        }// Set

        /// <summary>
        /// Unlike Contains, this throws when the entry is absent. The exception message names only
        /// the first two keys.
        /// </summary>
        internal int Get(object key1, object key2, Type key3)
        {
            if (matrix.ContainsKey(key1) && matrix[key1].ContainsKey(key2) &&
                        matrix[key1][key2].Contains(key3))
                return matrix[key1][key2][key3];

            string msg = string.Format("Item not found in Dictionary: {0} - {1}.", key1.ToString(), key2.ToString());
            throw new ApplicationException(msg);
        }// Get

        internal bool Contains(object key1, object key2, Type key3)
        {
            if (matrix.ContainsKey(key1) && matrix[key1].ContainsKey(key2) &&
                        matrix[key1][key2].Contains(key3))
                return true;
            return false;
        }// Contains

        #endregion

        #region Properties

        /// <summary>
        /// Counts distinct first-level keys, not cookies. For example, two cookies stored under (a,
        /// b) and (a, c) give a Count of 1.
        /// </summary>
        internal int Count
        {
            get { return matrix.Count; }
        }

        #endregion
    }// class
}// namespace
