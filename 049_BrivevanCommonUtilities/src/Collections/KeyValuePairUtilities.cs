using System;
using System.Collections.Generic;


namespace Brivevan.Common.Utilities.Collections
{
    /// <summary>
    /// Static class with utility functions on the KeyValuePair type
    /// </summary>
    public static class KeyValuePairUtilities
    {
        /// <summary>
        /// Check if the pair is null
        /// </summary>
        /// <typeparam name="TKey">Type of the Key in the pair</typeparam>
        /// <typeparam name="TValue">Type of the Value in the pair</typeparam>
        /// <param name="pair">KeyValuePair to check</param>
        public static bool IsNull<TKey, TValue>(this KeyValuePair<TKey, TValue> pair)
        {
            // A pair with a default key and default value counts as "null". For example, (0, 0)
            // for int pairs also returns true.
            return pair.Equals(default(KeyValuePair<TKey, TValue>));
        }

    }
}
