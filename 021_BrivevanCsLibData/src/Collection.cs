/*
 * Binary search over sorted data. The private array solver walks an index from the first element,
 * halving the distance toward the upper or lower bound after each comparison, and reports both
 * whether the item was found and the position it stopped at. SortedArrayFutureIndex and
 * SortedArrayContains each expose one half of that result. The public List overload repeats the
 * same walk with a caller-supplied comparer and returns -1 for anything not found.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Methods for working without a container.
    /// </summary>
    public static class Collection
    {
        /// <summary>
        /// Returns the stopping position whether or not the item is present; for an empty array
        /// that is 0.
        /// </summary>
        public static int SortedArrayFutureIndex<TItem>(TItem[] tarr, TItem item) where TItem : IComparable<TItem>, IEquatable<TItem>
        {
            int index;
            SortedArraySolveIndex(tarr, item, out index);

            return index;
        }

        /// <summary>
        /// Test a Contains function from the index returned by SortedArraySolveIndex. Implements a binary search in a sorted array to find the index.
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        /// <param name="tarr"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool SortedArrayContains<TItem>(TItem[] tarr, TItem item) where TItem : IComparable<TItem>, IEquatable<TItem>
        {
            int resultindex;
            return SortedArraySolveIndex(tarr, item, out resultindex);
        }

        /// <summary>
        /// Matching uses Equals, and only the sign of the comparer result steers the search, so the
        /// comparer must order items the same way the list is sorted. Returns the index of an equal
        /// element, or -1 for an empty list or an absent item.
        /// </summary>
        public static int SortedArraySolveIndex<TItem>(List<TItem> tarr, TItem item, ComparerDelegate<TItem> comparer) where TItem : IEquatable<TItem>
        {
            if (tarr.Count == 0)
            {
                return -1;
            }
            else
            {
                int maxindex = tarr.Count - 1;
                int minindex = 0;
                int index = minindex;
                while (true)
                {
                    if (tarr[index].Equals(item))
                        return index;
                    int diff = comparer(tarr[index], item);
                    if (diff < 0)
                    {
                        minindex = index;
                        if (index == maxindex)
                        {
                            return -1;
                        }
                        else
                        {
                            // Moving right jumps half the remaining gap, rounded up, so in this
                            // branch the index advances by at least one; with index 0 and maxindex
                            // 4 it goes to 2.
                            int updateindex = index + (int)Math.Ceiling((double)(maxindex - index) / 2.0);
                            if (updateindex == index)
                            {
                                return -1;
                            }
                            else
                            {
                                index = updateindex;
                            }
                        }
                    }
                    else if (diff > 0)
                    {
                        maxindex = index;
                        if (index == 0)
                        {
                            return -1;
                        }
                        else
                        {
                            // Moving left lands halfway between the last lower bound and the
                            // current index, rounded up. When the two are adjacent the result
                            // equals index and the search stops.
                            int updateindex = minindex + (int)Math.Ceiling((double)(index - minindex) / 2.0);
                            if (index == updateindex)
                            {
                                return -1;
                            }
                            else
                            {
                                index = updateindex;
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the comparer reports equal ordering but Equals does
                        // not match; the loop ends and the method reports not found.
                        break;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns the index where this item should be inserted/is at. Implements a binary search in a sorted array to find the index. Requires a sorted array, to work.
        /// </summary>
        /// <typeparam name="TItem">The type to compare.</typeparam>
        /// <param name="tarr">The sorted array.</param>
        /// <param name="item">The item to be found.</param>
        /// <returns></returns>
        static bool SortedArraySolveIndex<TItem>(TItem[] tarr, TItem item, out int resultindex) where TItem : IComparable<TItem>, IEquatable<TItem>
        {
            if (tarr.Length == 0)
            {
                resultindex = 0;
                return false;
            }
            else
            {
                int maxindex = tarr.Length - 1;
                int minindex = 0;
                int index = minindex;
                while (true)
                {
                    if (tarr[index].Equals(item))
                    {
                        resultindex = index;
                        return true;
                    }
                    // Trace for [10,20,30,40,50] and 35: 10 is lower, so index moves from 0 to 2.
                    // 30 is lower, so it moves to 3. 40 is higher, so the left step gives
                    // 2+ceil(1/2)=3, equal to index, and the method returns false with resultindex
                    // 3.
                    int diff = tarr[index].CompareTo(item);
                    if (diff < 0)
                    {
                        minindex = index;
                        if (index == maxindex)
                        {
                            resultindex = index;
                            return false;
                        }
                        else
                        {
                            int updateindex = index + (int)Math.Ceiling((double)(maxindex - index) / 2.0);
                            if (updateindex == index)
                            {
                                resultindex = index;
                                return false;
                            }
                            else
                            {
                                index = updateindex;
                            }
                        }
                    }
                    else if (diff > 0)
                    {
                        maxindex = index;
                        if (index == 0)
                        {
                            // An item below the first element stops here at once, with position 0.
                            resultindex = index;
                            return false;
                        }
                        else
                        {
                            int updateindex = minindex + (int)Math.Ceiling((double)(index - minindex) / 2.0);
                            if (index == updateindex)
                            {
                                resultindex = index;
                                return false;
                            }
                            else
                            {
                                index = updateindex;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // The same equal-ordering-but-not-Equals case as in the list overload; the
                // reported position is 0, not the current index.
                resultindex = 0;
                return false;
            }
        }

        /// <summary>
        /// A negative result means item1 sorts before item2 and a positive one means after; the
        /// list search reads only the sign.
        /// </summary>
        public delegate int ComparerDelegate<TItem>(TItem item1, TItem item2);
    }
}
