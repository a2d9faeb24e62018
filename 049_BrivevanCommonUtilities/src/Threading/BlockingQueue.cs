/*
 * A thread-safe FIFO queue whose consumers can wait for items, with or without a timeout, until
 * Close is called. All state is guarded by locking the inner queue, and Monitor.Wait and PulseAll
 * on that queue hand items from Enqueue to waiting TryDequeue calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    public class BlockingQueue<T>
    {
        private readonly Queue<T> _queue = new Queue<T>();
        private bool _closing;

        public void Enqueue(T item)
        {
            lock (_queue)
            {
                _queue.Enqueue(item);
                // Consumers wait only while the queue is empty, so only the step from zero to one
                // item has to wake them.
                if (_queue.Count == 1)
                {
                    // wake up any blocked dequeue
                    Monitor.PulseAll(_queue);
                }
            }
        }

        public bool TryDequeue(out T item)
        {
            return TryDequeuePrivate(null, out item);
        }

        public bool TryDequeue(TimeSpan timeout, out T item)
        {
            return TryDequeuePrivate(timeout, out item);
        }

        public void Close()
        {
            lock (_queue)
            {
                _closing = true;
                Monitor.PulseAll(_queue);
            }
        }

        private bool TryDequeuePrivate(TimeSpan? timeout, out T item)
        {
            lock (_queue)
            {
                if (!_queue.Any())
                {
                    // Items left after Close are still handed out; false comes only once the queue
                    // is empty.
                    if (_closing)
                    {
                        item = default(T);
                        return false;
                    }

                    if (!(timeout.HasValue ? Monitor.Wait(_queue, timeout.Value) : Monitor.Wait(_queue)))
                    {
                        item = default(T);
                        return false;
                    }

                    // Only one wait is made: if Close caused the wake-up, or another consumer took
                    // the item first, false is returned instead of waiting again.
                    if (!_queue.Any())
                    {
                        item = default(T);
                        return false;
                    }
                }

                item = _queue.Dequeue();
                return true;
            }
        }
    }
}
