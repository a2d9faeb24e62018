using System;
using System.Collections.Generic;



namespace Brivevan.Common.Utilities.Collections
{
    /// <summary>
    /// Static class with utility functions on the List<> type
    /// </summary>
    public static class ListUtilities
    {
        /// <summary>
        /// Randomizes the Items List
        /// </summary>
        /// <param name="list">List to randomize</param>
        public static void Shuffle<T>(this IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            // Fisher-Yates shuffle. It walks n down from Count-1 to 1 and swaps slot n with a
            // random slot in 0..n, so every order is equally likely. Lists with 0 or 1 items are
            // left as they are.
            Random rng = new Random();
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // Next(n + 1) returns 0..n inclusive, so an item may stay in its own place.
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        /// <summary>
        /// Removes the first item in the list and returns it
        /// </summary>
        public static T RemoveFirst<T>(this IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            if (list.Count == 0)
            {
                // An empty list gives default(T) and does not throw, so a returned null or zero
                // can also be a real stored item.
                return default(T);
            }
            T obj = list[0];
            // Remove(obj) removes the first item equal to obj, which is index 0 only when equality
            // holds for that item.
            list.Remove(obj);
            return obj;
        }

    }
}
