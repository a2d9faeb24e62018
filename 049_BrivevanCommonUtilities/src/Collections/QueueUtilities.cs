using System;
using System.Collections.Generic;

namespace Brivevan.Common.Utilities.Collections
{


    /// <summary>
    /// Static class with utility functions on the Queue type
    /// </summary>
    public static class QueueUtilities
    {

        /// <summary>
        /// Adds the range of items to the bottom of the queue
        /// </summary>
        /// <typeparam name="T">Type of item in the Queue</typeparam>
        /// <param name="values">Items to add</param>
        /// <exception cref="System.ArgumentNullException">queue is null</exception>        
        public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> values)
        {
            if (queue == null)
            {
                throw new ArgumentNullException("queue");
            }
            if (values == null)
            {
                // A null values is treated as nothing to add, while a null queue throws.
                return;
            }
            // Items are enqueued one by one in enumeration order. An exception partway through
            // leaves the earlier items in the queue.
            foreach (T item in values)
            {
                queue.Enqueue(item);
            }
        }

    }
}
