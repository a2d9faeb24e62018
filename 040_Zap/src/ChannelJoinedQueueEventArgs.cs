/*
 * Wraps a QueueChannel with the name of the queue it joined. Channel and Position are not copied
 * when the object is built. Each read goes through the wrapped QueueChannel, so these properties
 * return whatever that object holds at the moment of access.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the ChannelJoinedQueue event.
    /// </summary>
    public class ChannelJoinedQueueEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public ChannelJoinedQueueEventArgs(QueueChannel channel, string queuename)
        {
            mObjChannel = channel;
            mStrQueuename = queuename;
        }
        #endregion

        /// <summary>
        /// Both Channel and Position dereference this field, so a null QueueChannel makes either of
        /// them throw.
        /// </summary>
        private QueueChannel mObjChannel;
        private string mStrQueuename;

        //-------------- properties --------------//
        #region "Properties"
        public QueueChannel QueueChannel
        {
            get { return mObjChannel; }
        }
        public Channel Channel
        {
            get { return mObjChannel.Channel; }
        }
        public string Queuename
        {
            get { return mStrQueuename; }
        }
        /// <summary>
        /// Read live from QueueChannel.Position on every call instead of being captured in the
        /// constructor.
        /// </summary>
        public int Position
        {
            get { return mObjChannel.Position; }
        }
        #endregion
    }
}
