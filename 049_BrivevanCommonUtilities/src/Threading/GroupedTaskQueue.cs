/*
 * Sends tasks to one TaskQueue per group name, created when the group is first used. Each task is
 * wrapped so that, after it runs, the group's queue is dropped from the dictionary if its Count is
 * zero.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Common.Utilities.Threading
{
    public class GroupedTaskQueue
    {
        private readonly object _syncObj = new object();
        private readonly Dictionary<string, TaskQueue> _queues = new Dictionary<string, TaskQueue>();
        /// <summary>
        /// A fresh GUID string per instance keeps ungrouped tasks apart from any group name a
        /// caller passes.
        /// </summary>
        private readonly string _defaultGroup = Guid.NewGuid().ToString();

        public void Queue(bool isParallel, Action task)
        {
            Queue(_defaultGroup, isParallel, task);
        }

        public void Queue(string group, bool isParallel, Action task)
        {
            TaskQueue queue;
            lock (_syncObj)
            {
                if (!_queues.TryGetValue(group, out queue))
                {
                    queue = new TaskQueue();
                    _queues.Add(group, queue);
                }

                queue.Queue(isParallel,OnCompleted);
            }

            void OnCompleted()
            {
                task();
                OnTaskCompleted(group, queue);
            }

        }

        private void OnTaskCompleted(string group, TaskQueue queue)
        {
            lock (_syncObj)
            {
                // The identity check keeps a newer queue registered under the same group from
                // being removed.
                if (queue.Count == 0 && _queues.TryGetValue(group, out var current) && current == queue)
                {
                    _queues.Remove(group);
                }
            }
        }
    }
}
