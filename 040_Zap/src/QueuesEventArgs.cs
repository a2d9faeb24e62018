using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains a list of queus.
    /// </summary>
    public class QueuesEventArgs : System.EventArgs
    {
        /// <summary>
        /// Never null, because every constructor assigns a list, so Count can read it directly.
        /// </summary>
        private List<Queue> mLstQueues;

        /// <summary>
        /// Create a new instance of QueuesEventArgs.
        /// </summary>
        /// <param name="lstQueues">Queues</param>
        public QueuesEventArgs(List<Queue> lstQueues)
        {
            // A null argument becomes an empty list; any other list is kept by reference, so the
            // caller's changes show here.
            mLstQueues = (lstQueues == null) ? new List<Queue>() : lstQueues;
        }
        /// <summary>
        /// Starts empty for internal use, with AddQueue filling it one queue at a time.
        /// </summary>
        internal QueuesEventArgs()
        {
            mLstQueues = new List<Queue>();
        }
        internal void AddQueue(Queue newQueue)
        {
            mLstQueues.Add(newQueue);
        }

        /// <summary>
        /// Contains list of Queues.
        /// </summary>
        public List<Queue> Queues
        {
            get
            {
                return mLstQueues;
            }
        }

        /// <summary>
        /// Gets number of queues in the list.
        /// </summary>
        public int Count
        {
            get
            {
                return mLstQueues.Count;
            }
        }
        /// <summary>
        /// Classname and number of contents to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, five queues give "5 queues"; one queue still gives "1 queues".
            return Count.ToString()+" queues";
        }
    }
}
