using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains event data for QueueDetail event.
    /// </summary>
    public class QueueDetailEventArgs : EventArgs
    {
        /// <summary>
        /// All three fields are non-null after construction: the constructors put defaults in place
        /// of null arguments.
        /// </summary>
        private Queue mObjQueue;
        private List<QueueChannel> mLstChannels;
        private List<UserSubscription> mLstObservers;

        /// <summary>
        /// Create a new instance of QueueDetailEventArgs.
        /// </summary>
        /// <param name="queue">Queue</param>
        /// <param name="lstQueueChannel">Channels in queue.</param>
        /// <param name="lstObservers">Users watching queue.</param>
        public QueueDetailEventArgs(Queue queue, List<QueueChannel> lstQueueChannel, List<UserSubscription> lstObservers)
        {
            // A null queue is replaced by an empty-named placeholder with Unknown enum values, so
            // Queuename and the other members never hit a null reference.
            this.mObjQueue = (queue == null) 
                ? new Queue("", 0, 0, 0, DistributionType.Unknown, 0, 0, 0, 0, false, UnmonitoredAction.Unknown, false, true, "", QueueType.Unknown, false, false, QueueHandler.Unknown) 
                : queue;
            // Null lists become empty ones; non-null lists are kept by reference, not copied.
            this.mLstChannels = (lstQueueChannel == null) ? new List<QueueChannel>() : lstQueueChannel;
            this.mLstObservers = (lstObservers == null) ? new List<UserSubscription>() : lstObservers;
        }
        /// <summary>
        /// Internal form: the queue is fixed here, and channels and observers are then added
        /// through AddChannel and AddObserver.
        /// </summary>
        internal QueueDetailEventArgs(Queue queue)
        {
            // Same placeholder as the public constructor, so both construction paths treat a null
            // queue alike.
            this.mObjQueue = (queue == null)
                ? new Queue("", 0, 0, 0, DistributionType.Unknown, 0, 0, 0, 0, false, UnmonitoredAction.Unknown, false, true, "", QueueType.Unknown, false, false, QueueHandler.Unknown)
                : queue;
            this.mLstChannels = new List<QueueChannel>();
            this.mLstObservers = new List<UserSubscription>();
        }
        internal void AddChannel(QueueChannel objNewChannel)
        {
            mLstChannels.Add(objNewChannel);
        }
        internal void AddObserver(UserSubscription newObserver)
        {
            mLstObservers.Add(newObserver);
        }

        /// <summary>
        /// The name of the queue
        /// </summary>
        public string Queuename
        {
            // For a placeholder queue this is the empty name the placeholder was built with.
            get
            {
                return mObjQueue.Queuename;
            }
        }
        /// <summary>
        /// The Queue instance
        /// </summary>
        public Queue Queue
        {
            get
            {
                return mObjQueue;
            }
        }
        /// <summary>
        /// Number of channels on queue
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return mLstChannels.Count;
            }
        }
        /// <summary>
        /// List of channels on queue
        /// </summary>
        public List<QueueChannel> Channels
        {
            get
            {
                return mLstChannels;
            }
        }
        /// <summary>
        /// Number of ZapClients watching queue.
        /// </summary>
        public int ObserverCount
        {
            get
            {
                return mLstObservers.Count;
            }
        }
        /// <summary>
        /// Gets whether queue is open
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // Always false here, because both constructors replace a null queue; the check
                // only guards against later changes to the field.
                if (mObjQueue == null)
                {
                    return false;
                }
                return mObjQueue.IsOpen;
            }
        }
        /// <summary>
        /// Gets whether queue is in standby mode.
        /// </summary>
        public bool StandbyActive
        {
            // For the placeholder queue this reports whatever its constructor derives from its
            // flags.
            get
            {
                if (mObjQueue == null)
                {
                    return false;
                }
                return mObjQueue.StandbyActive;
            }
        }
        /// <summary>
        /// List of ZapClients watching queue.
        /// </summary>
        public List<UserSubscription> Observers
        {
            get
            {
                return mLstObservers;
            }
        }
        /// <summary>
        /// Contatins name of queue, number of channels on queue, number of observers, queue mode.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, "Sales (3 channels, 2 observers, standby: active)"; "passive" means
            // only that StandbyActive is false.
            return string.Format("{0} ({1} channels, {2} observers, standby: {3})", Queuename, ChannelCount, ObserverCount, StandbyActive ? "active" : "passive");
        }
    }
}
