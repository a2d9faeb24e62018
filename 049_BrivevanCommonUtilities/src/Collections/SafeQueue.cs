/*
 * Two queues pass items from producer threads to a consumer that takes the whole backlog at once.
 * SafeQueue guards its inner Queue with ZyMonitor and ZyLock on that queue object. Inserts pulse
 * any waiters, and Get waits on Monitor.Wait until an insert or an Enabled change pulses it, then
 * moves every item into a new list. SafeEventQueue shares that state but never waits in Get: it
 * sets a ManualResetEvent on insert and resets it on drain, so consumers wait on NewDataEvent
 * before calling Get. Setting Enabled to false empties either queue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Utilities.Collections
{
    [Obsolete("This queue will be removed in next minor release", false)]
    public class SafeQueue<Type>
    {
        /// <summary>
        /// Both classes use this queue object as their lock target, so any code that locks it must
        /// use this same instance.
        /// </summary>
        protected Queue<Type> queue = new Queue<Type>();
        protected bool enabled = true;

        public SafeQueue()
        {

        }

        public virtual bool Enabled
        {
            get
            {
                return enabled;
            }
            // PulseAll wakes every thread blocked in Get so it rechecks Enabled; after a disable
            // it returns an empty list instead of waiting out its timeout.
            set
            {
                ZyMonitor.Enter(this.queue);
                this.enabled = value;
                try
                {
                    if (!value)
                    {
                        this.queue.Clear();
                    }
                    ZyMonitor.PulseAll(this.queue);
                }
                finally
                {
                    ZyMonitor.Exit(this.queue);
                }
            }
        }

        public virtual void Insert(Type data)
        {
            try
            {
                ZyMonitor.Enter(queue);
                using (ZyLock.Lock(queue, "-"))
                {
                    queue.Enqueue(data);
                    ZyMonitor.PulseAll(queue);
                }
            }
            finally
            {
                ZyMonitor.Exit(queue);
            }
        }

        public virtual void Insert(IEnumerator<Type> data)
        {
            try
            {
                ZyMonitor.Enter(queue);
                // Enumerators of iterator methods and queries cannot be reset; they are read from
                // where they stand.
                try { data.Reset(); }
                catch (NotSupportedException) { }
                catch (NotImplementedException) { }
                using (ZyLock.Lock(queue, "-"))
                {
                    while (data.MoveNext())
                    {
                        queue.Enqueue(data.Current);
                    }
                    // The whole batch is enqueued before one pulse, so a woken Get drains all of
                    // it in one call.
                    ZyMonitor.PulseAll(queue);
                }
            }
            finally
            {
                ZyMonitor.Exit(queue);
            }
        }

        public virtual List<Type> Get()
        {
            return this.Get(5000);
        }

        /// <summary>
        /// Returns every queued item in FIFO order and empties the queue; an empty list means the
        /// queue is disabled or the wait timed out.
        /// </summary>
        public virtual List<Type> Get(int waitInMilliSeconds)
        {
            List<Type> list = new List<Type>();
            try
            {
                ZyMonitor.Enter(queue);

                // Monitor.Wait releases the queue's lock while waiting and takes it back before
                // returning; it returns false when the timeout passes with no pulse.
                if (!Enabled) return list;
                if (queue.Count == 0)
                {
                    // With 0 the wait returns at once, and Get() passes 5000, so it waits up to 5
                    // s. Any negative value waits up to 10 s and then writes a trace line.
                    if (waitInMilliSeconds > -1)
                    {
                        // waits for ourmonitor to say that we have new data
                        if (!System.Threading.Monitor.Wait(queue, waitInMilliSeconds))
                        {
                            return list;
                        }
                    }
                    else
                    {
                        // waits for ourmonitor to say that we have new data
                        if (!System.Threading.Monitor.Wait(queue, 10000))
                        {
                            Trace.WriteLine("SafeQueue: Get waited more than 10 seconds");
                            return list;
                        }
                    }

                }

                // Enabled is checked again because a pulse from the setter, not only from Insert,
                // can end the wait.
                if (!Enabled) return list;

                using (ZyLock.Lock(queue, "-"))
                {
                    list.AddRange(queue);
                    queue.Clear();
                }
            }
            finally
            {
                ZyMonitor.Exit(queue);
            }
            return list;
        }

        public virtual int Count()
        {
            return queue.Count;
        }

    }

    public class SafeEventQueue<Type> : SafeQueue<Type>
    {
        /// <summary>
        /// This event is created unsignalled. Insert sets it and Get resets it while holding the
        /// lock, so after Get it stays set only if new data arrives.
        /// </summary>
        System.Threading.ManualResetEvent newDataEvent = new System.Threading.ManualResetEvent(false);

        public SafeEventQueue()
            : base()
        {

        }

        public System.Threading.ManualResetEvent NewDataEvent
        {
            get
            {
                return newDataEvent;
            }
        }

        public override bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                using (ZyLock.Lock(queue, "-"))
                {
                    this.enabled = value;
                    if (!enabled)
                    {
                        queue.Clear();
                    }
                }
            }
        }

        public override void Insert(Type data)
        {
            using (ZyLock.Lock(queue, "-"))
            {
                queue.Enqueue(data);
                newDataEvent.Set();
            }
        }

        public override void Insert(IEnumerator<Type> data)
        {
            // Enumerators of iterator methods and queries cannot be reset; they are read from
            // where they stand.
            try { data.Reset(); }
            catch (NotSupportedException) { }
            catch (NotImplementedException) { }
            using (ZyLock.Lock(queue, "-"))
            {
                while (data.MoveNext())
                {
                    queue.Enqueue(data.Current);
                }
                newDataEvent.Set();
            }
        }

        [Obsolete("This method does not behave as it is designed. Will be removed in next minor release ",false)]
        public override List<Type> Get(int mili)
        {
            return Get();
        }

        /// <summary>
        /// Get never waits and returns at once, even when the queue is empty. Any exception is
        /// traced, and whatever list was built so far is returned.
        /// </summary>
        public override List<Type> Get()
        {
            List<Type> list = new List<Type>();
            try
            {
                using (ZyLock.Lock(queue, "-"))
                {

                    list.AddRange(queue);
                    queue.Clear();
                    newDataEvent.Reset();
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine("SafeEventQueue: Get exception: " + e);
            }

            return list;
        }
        /// <summary>
        /// Unlike the base Count, this reads the count while holding the queue lock.
        /// </summary>
        public override int Count()
        {
            using (ZyLock.Lock(queue, "-"))
            {
                return queue.Count;
            }
        }
    }
}
