/*
 * Hands batches of items from producer threads to a consumer thread. SafeQueue keeps items in a
 * Queue and synchronises through it: Insert enqueues items and pulses waiters, while Get blocks
 * until data arrives or a timeout passes, then drains every queued item into one list.
 * SafeEventQueue uses the same storage but never blocks in Get. Its consumers wait on NewDataEvent
 * instead, which Insert sets and Get resets while draining. Setting Enabled to false empties the
 * queue, and the base Get returns empty lists while it stays false.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Cs.Lib.Data
{
    //thread safe queue
    public class SafeQueue<Type>
    {
        private const string logId = "SafeQueue";
        /// <summary>
        /// Holds the items and is also the object every lock, wait and pulse in both classes is
        /// taken on, so subclasses must synchronise through it too.
        /// </summary>
        protected Queue<Type> queue = new Queue<Type>();
        protected bool enabled = true;

        public SafeQueue() { }

        public virtual bool Enabled
        {
            get { return this.enabled; }
            // The pulse wakes any consumer blocked in Get so it rechecks Enabled. Turning it off
            // gets that consumer an empty list; turning it on lets it drain whatever is queued,
            // possibly nothing.
            set
            {
                ZyMonitor.Enter(this.queue);
                this.enabled = value;

                try
                {
                    if (!value) {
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

        public virtual void Insert(Type data) //non-blocking
        {
            try
            {
                ZyMonitor.Enter(this.queue);
                using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Insert1 (queue)"))
                {
                    this.queue.Enqueue(data);
                    // PulseAll wakes every blocked Get. Whichever reacquires the lock first drains
                    // the items, and the rest get what is left, which may be none.
                    ZyMonitor.PulseAll(this.queue);
                }
            }
            finally
            {
                ZyMonitor.Exit(this.queue);
            }
        }

        public virtual void Insert(IEnumerator<Type> data) //non-blocking
        {
            try
            {
                ZyMonitor.Enter(this.queue);
                // Enumerators of iterator methods and queries cannot be reset; they are read from
                // where they stand.
                try { data.Reset(); }
                catch (NotSupportedException) { }
                catch (NotImplementedException) { }
                using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Insert2 (queue)"))
                {
                    while (data.MoveNext())
                    {
                        this.queue.Enqueue(data.Current);
                    }
                    // A single pulse follows the whole batch, and the lock is held throughout, so
                    // a waiting Get receives all of the batch in one list.
                    ZyMonitor.PulseAll(this.queue);
                }
            }
            finally
            {
                ZyMonitor.Exit(this.queue);
            }
        }

        /// <summary>
        /// The parameterless form waits at most 5000 ms for data.
        /// </summary>
        public virtual List<Type> Get() { return this.Get(5000); }
        /// <summary>
        /// Waits only if the queue is empty on entry, and only once; after a pulse or a timeout it
        /// takes whatever is there. A negative wait is capped at 10000 ms: Get(-1) on an empty
        /// queue returns an empty list after 10 s and may log a warning.
        /// </summary>
        public virtual List<Type> Get(int waitInMilliSeconds) //blocking
        {
            List<Type> dataSet = new List<Type>();
            try
            {
                ZyMonitor.Enter(this.queue);

                if (!this.Enabled) { return dataSet;  }
                //wait for new data if queue is empty
                if (this.queue.Count == 0)
                {
                    if (waitInMilliSeconds > -1)
                    {
                        if (!Monitor.Wait(this.queue, waitInMilliSeconds)) {
                            return dataSet; //timeout - return empty list
                        }
                    }
                    else {
                        if (!Monitor.Wait(this.queue, 10000)){
                            if (Log.EnableExtendedLog) {
                                Log.LogWarningLowLevel(SafeQueue<Type>.logId, "Get. Waited more than 10 sec!");
                            }
                            return dataSet; //timeout - return empty list
                        }
                    }
                }

                // Checked again because the wake-up may have come from Enabled being set false,
                // which has already cleared the queue.
                if (!this.Enabled) { return dataSet; }
                using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Get1 (queue)"))
                {
                    // Drains everything, so one call returns all items in insertion order and
                    // leaves the queue empty.
                    dataSet.AddRange(this.queue);
                    this.queue.Clear();
                }
            }
            finally
            {
                ZyMonitor.Exit(this.queue);
            }

            return dataSet;
        }

        public virtual int Count()
        {
            return this.queue.Count;
        }
    }

    /// <summary>
    /// Consumers wait on NewDataEvent rather than blocking inside Get.
    /// </summary>
    public class SafeEventQueue<Type> : SafeQueue<Type>
    {
        private const string logId = "SafeEventQueue";

        //thread safe
        private ManualResetEvent newDataEvent = new ManualResetEvent(false);
        /// <summary>
        /// Stays signalled from the first Insert until the next Get drains the queue. Being
        /// manual-reset, it does not clear when a waiter is released.
        /// </summary>
        public ManualResetEvent NewDataEvent { get { return this.newDataEvent; } }

        public SafeEventQueue(): base() { }

        public override bool Enabled
        {
            get { return this.enabled; }
            // Unlike the base setter, this sends no pulse and leaves NewDataEvent untouched, so
            // after disabling, the event can stay set over an empty queue until the next Get
            // resets it.
            set
            {
                using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Enabled (queue)"))
                {
                    this.enabled = value;
                    if (!this.enabled) {
                        this.queue.Clear();
                    }
                }
            }
        }

        public override void Insert(Type data) //non-blocking
        {
            using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Insert3 (queue)"))
            {
                this.queue.Enqueue(data);
                // Set under the same lock as Get's drain and Reset, so the event cannot be set
                // after Get has already taken the item it announces.
                this.newDataEvent.Set();
            }
        }

        public override void Insert(IEnumerator<Type> data) //non-blocking
        {
            // Enumerators of iterator methods and queries cannot be reset; they are read from
            // where they stand.
            try { data.Reset(); }
            catch (NotSupportedException) { }
            catch (NotImplementedException) { }
            using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Insert4 (queue)"))
            {
                while (data.MoveNext()) {
                    this.queue.Enqueue(data.Current);
                }
                this.newDataEvent.Set();
            }
        }

        /// <summary>
        /// Does not wait; the timeout argument is dropped and the call drains at once.
        /// </summary>
        public override List<Type> Get(int mili)
        {
            //mili is ignored
            return this.Get();
        }

        /// <summary>
        /// Empties the queue and resets the event in one locked step; an empty list means nothing
        /// was queued. Errors are logged rather than thrown, and the call returns the list as
        /// filled so far.
        /// </summary>
        public override List<Type> Get()
        {
            List<Type> dataSet = new List<Type>();
            try
            {
                using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Get2 (queue)"))
                {
                    dataSet.AddRange(this.queue);
                    this.queue.Clear();
                    this.newDataEvent.Reset();
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(SafeEventQueue<Type>.logId, "Get error: ", e);
            }

            return dataSet;
        }

        public override int Count() {
            // Reads the count under the queue lock so it agrees with concurrent Insert and Get
            // calls.
            using (ZyLock zl = ZyLock.Lock(this.queue, "SafeQueue.Count (queue)"))
            {
                return this.queue.Count;
            }
        }
    }
}
