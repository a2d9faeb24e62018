using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    /// <summary>
    /// Runs queued tasks on the thread pool in order: parallel tasks may overlap each other, a
    /// non-parallel task starts only when all earlier tasks have finished and runs alone.
    /// </summary>
    public class TaskQueue
    {
        private readonly object _syncObj = new object();
        private readonly Queue<KeyValuePair<bool, Action>> _pending = new Queue<KeyValuePair<bool, Action>>();
        private int _running;
        private bool _exclusive;

        /// <summary>Tasks queued and not yet started.</summary>
        public int Count
        {
            get { lock (_syncObj) return _pending.Count; }
        }

        public void Queue(bool async, Action action)
        {
            lock (_syncObj)
            {
                _pending.Enqueue(new KeyValuePair<bool, Action>(async, action));
                Dispatch();
            }
        }

        private void Dispatch()
        {
            while (_pending.Count > 0 && !_exclusive)
            {
                KeyValuePair<bool, Action> next = _pending.Peek();
                if (!next.Key && _running > 0)
                    return;
                _pending.Dequeue();
                _running++;
                _exclusive = !next.Key;
                ThreadPool.QueueUserWorkItem(_ => Run(next));
            }
        }

        private void Run(KeyValuePair<bool, Action> item)
        {
            try
            {
                item.Value();
            }
            finally
            {
                lock (_syncObj)
                {
                    _running--;
                    if (!item.Key)
                        _exclusive = false;
                    Dispatch();
                }
            }
        }
    }
}
