/*
 * Lets consumer threads block until an item is available: Enqueue adds under a lock and then
 * releases the semaphore once, and Dequeue waits for one semaphore count before removing under
 * that same lock.
 */
namespace Brivevan.Cs.Mod.CallAction.Queue
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class BlockingQueue<T> : Queue<T>
    {
        private Semaphore queueSemaphore = new Semaphore(0, Int32.MaxValue);

        private readonly object queueLock = new object();

        public new void Enqueue(T item)
        {
            lock (queueLock)
            {
                base.Enqueue(item);
            }
            queueSemaphore.Release();
        }

        public new T Dequeue()
        {
            queueSemaphore.WaitOne();
            lock (queueLock)
            {
                return base.Dequeue();
            }
        }
    }
}
