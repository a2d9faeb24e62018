/*
 * Wraps thread-pool, async and timer callbacks so every exception is caught and traced. Also
 * provides blocking helpers for monitors, wait handles and semaphores. Those waits retry in slices
 * of 3000 ms or the given timeout, calling ThreadInfo.SetStackTrace after each slice that times
 * out, so they return only once acquired. ZyLock and WaitHandleLock give out IDisposable objects
 * for using blocks: construction or WaitOne acquires, and Dispose releases.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    public static class WorkerWrapper
    {
        public static WaitCallback PrepareWaitCallBack(WaitCallback callback)
        {
            return new WaitCallback(state => Wrapper(callback, state));
        }

        public static WaitCallback PrepareWaitCallBack(WaitCallback callback, object state)
        {
            // The state captured here is used, and whatever state the pool passes is ignored.
            return new WaitCallback(nullstate => Wrapper(callback, state));
        }

        public static AsyncCallback PrepareAsyncCallback(AsyncCallback callback)
        {
            return new AsyncCallback(ar => Wrapper(callback, ar));
        }
        public static System.Timers.ElapsedEventHandler PrepareTimerElapsed(System.Timers.ElapsedEventHandler eventhandler)
        {
            return new System.Timers.ElapsedEventHandler((sender, e) => Wrapper(eventhandler, sender, e));
        }

        /// <summary>
        /// Exceptions are written to Trace and not rethrown, so they never reach whoever invokes
        /// the delegate.
        /// </summary>
        private static void Wrapper(AsyncCallback callback, IAsyncResult ar)
        {
            try
            {
                callback(ar);
            }
            catch (Exception e)
            {
                Trace.WriteLine("WorkerWrapper exception: " + e);
            }
        }

        private static void Wrapper(WaitCallback callback, object state)
        {
            try
            {
                callback(state);
            }
            catch (Exception e)
            {
                Trace.WriteLine("WorkerWrapper exception: " + e);
            }
        }

        private static void Wrapper(System.Timers.ElapsedEventHandler eventhandler, object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                eventhandler(sender, e);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("WorkerWrapper exception: " + ex);
            }
        }
    }

    public class WaitHandleLock : IDisposable
    {
        private Semaphore sem = new Semaphore(1, 1);

        public readonly int MillisecondsTimeout;

        /// <summary>
        /// Created signaled, so the first WaitOne passes at once. The event resets automatically,
        /// letting one holder through at a time until Dispose signals it again.
        /// </summary>
        private EventWaitHandle waithandle = new AutoResetEvent(true);

        public WaitHandleLock(int millisecondsTimeout)
        {
            MillisecondsTimeout = millisecondsTimeout;
        }

        /// <summary>
        /// Meant for using (x.WaitOne()) { … }. Dispose is explicit and signals the event, so each
        /// WaitOne must be paired with exactly one Dispose.
        /// </summary>
        public IDisposable WaitOne()
        {
            ZyEventWaitHandle.WaitOne(this.waithandle, MillisecondsTimeout);
            return this;
        }

        void IDisposable.Dispose()
        {
            ZyEventWaitHandle.Set(this.waithandle);
        }
    }

    public static class ZyLock
    {
        private struct Locker : IDisposable
        {
            private string id;
            private object lockobject;

            public Locker(object obj, string id)
            {
                this.id = id;
                this.lockobject = obj;
                // The lock is held before Lock returns. Monitor.Exit must then run on the same
                // thread, so the using block must not contain an await.
                ZyMonitor.Enter(obj);
            }

            void IDisposable.Dispose()
            {
                ZyMonitor.Exit(lockobject);
            }
        }

        public static IDisposable Lock(object obj, string id = "-")
        {
            return new Locker(obj, id);
        }

        public static IDisposable LockNoLogging(object obj, string id = "-")
        {
            return new Locker(obj, id);
        }
    }

    public static class ZyEventWaitHandle
    {
        public static void WaitOne(EventWaitHandle waithandle)
        {
            WaitOne(waithandle, 3000);
        }

        public static void WaitOne(EventWaitHandle waithandle, int millisecondsTimeout)
        {
            while (true)
            {
                // A false result only means the slice elapsed. The loop waits again, so the
                // timeout sets how often SetStackTrace runs, not a limit.
                if (waithandle.WaitOne(millisecondsTimeout))
                {
                    break;
                }

                ThreadInfo.SetStackTrace(true, waithandle);
            }
        }

        public static void Set(EventWaitHandle waithandle)
        {
            if (!waithandle.Set())
            {
                Console.WriteLine("*** Could not set waithandle ***");
            }
        }
    }

    public static class ZySemaphore
    {
        public static void WaitOne(Semaphore semaphore)
        {
            WaitOne(semaphore, 3000);
        }

        public static void WaitOne(Semaphore semaphore, int millisecondsTimeout)
        {
            while (true)
            {
                if (semaphore.WaitOne(millisecondsTimeout))
                {
                    break;
                }

                ThreadInfo.SetStackTrace(true, semaphore);
            }
        }

        public static void Release(Semaphore semaphore)
        {
            semaphore.Release();
        }
    }

    public static class ZyMonitor
    {
        public static void Enter(object obj)
        {
            while (true)
            {
                if (Monitor.TryEnter(obj, 3000))
                {
                    break;
                }

                ThreadInfo.SetStackTrace(true, obj);
            }

            return;
        }

        public static void Exit(object obj)
        {
            Monitor.Exit(obj);
        }

        /// <summary>
        /// Wait, Pulse and PulseAll require the caller to hold obj's lock, for example inside
        /// ZyLock.Lock(obj); otherwise they throw SynchronizationLockException.
        /// </summary>
        public static bool Wait(object obj)
        {
            return Monitor.Wait(obj);
        }

        public static bool Wait(object obj, int millisecondsTimeout)
        {
            return Monitor.Wait(obj, millisecondsTimeout);
        }

        public static bool Wait(object obj, TimeSpan timeout)
        {
            return Monitor.Wait(obj, timeout);
        }

        public static void Pulse(object obj)
        {
            Monitor.Pulse(obj);
        }

        public static void PulseAll(object obj)
        {
            Monitor.PulseAll(obj);
        }
    }
}
