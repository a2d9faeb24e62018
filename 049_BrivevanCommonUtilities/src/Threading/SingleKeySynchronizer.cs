/*
 * Runs the registrations for one key one after another, in the order they registered. Each
 * registration gets a GUID handle and a ManualResetEvent. RegisterDispatch waits on the event of
 * the handle registered just before it, and UnregisterDispatch sets the caller's own event, which
 * releases the next in line. Example: A registers without blocking, B waits on A's event, and C
 * waits on B's; A's unregister lets B run, and B's lets C run.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    internal class SingleKeySynchronizer
    {
        private readonly Dictionary<Guid, ManualResetEvent> _resetEvents = new Dictionary<Guid, ManualResetEvent>();
        private readonly object _lock = new object();
        private volatile int _numberInProcess;
        private Guid _nextHandle;

        public Guid RegisterDispatchWithoutBlocking()
        {
            lock (_lock)
            {
                var handle = Guid.NewGuid();

                _numberInProcess++;
                _resetEvents.Add(handle, new ManualResetEvent(false));
                _nextHandle = handle;
                return handle;
            }
        }

        public Guid RegisterDispatch()
        {
            Guid nowProcessingHandle;
            Guid handle;
            ManualResetEvent resetEvent = null;

            lock (_lock)
            {
                nowProcessingHandle = _nextHandle;
                // If that event has already been cleared, resetEvent stays null and the call does
                // not wait.
                _resetEvents.TryGetValue(nowProcessingHandle, out resetEvent);

                _numberInProcess++;
                handle = Guid.NewGuid();
                _resetEvents.Add(handle, new ManualResetEvent(false));
                _nextHandle = handle;
            }

            resetEvent?.WaitOne();

            lock (_lock)
            {
                _resetEvents.Remove(nowProcessingHandle);
            }

            return handle;
        }

        public bool UnregisterDispatch(Guid handle)
        {
            lock (_lock)
            {
                _numberInProcess--;
                _resetEvents.TryGetValue(handle, out var resetEvent);
                resetEvent?.Set();

                // True when no registration is left in process; KeySynchronizedThreadDispatcher
                // then removes this synchronizer.
                var isLast = _numberInProcess == 0;
                if (isLast)
                {
                    _resetEvents.Clear();
                }
                return isLast;
            }
        }

    }
}
