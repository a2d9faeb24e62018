/*
 * Describes a channel leaving a named queue. The tag, the queue name and the channel are passed in
 * separately and stored as given.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the ChannelLeftQueue event.
    /// </summary>
    public class ChannelLeftQueueEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public ChannelLeftQueueEventArgs(string zytag, string queuename, Channel channel)
        {
            mStrZytag = zytag;
            mStrQueuename = queuename;
            mObjChannel = channel;
        }
        #endregion

        /// <summary>
        /// The tag is stored here instead of being read from Channel the way
        /// CallbackListenEventArgs does. It can therefore be read without touching the channel
        /// reference.
        /// </summary>
        private string mStrZytag;
        private string mStrQueuename;
        private Channel mObjChannel;

        //-------------- properties --------------//
        #region "Properties"
        public string ZyTag
        {
            // Returns the zytag constructor argument, not Channel.ZyTag, so the two values are not
            // tied to each other by this class.
            get { return mStrZytag; }
        }
        public string Queuename
        {
            get { return mStrQueuename; }
        }
        public Channel Channel
        {
            get { return mObjChannel; }
        }
        #endregion
    }
}
