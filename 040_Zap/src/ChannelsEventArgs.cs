using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains a list of channels.
    /// </summary>
    public class ChannelsEventArgs : System.EventArgs
    {
        /// <summary>
        /// Never null: both constructors assign a list, so Count and ToString need no null check.
        /// </summary>
        private List<Channel> mLstChannels;

        /// <summary>
        /// Create a new instance of ChannelsEventArgs.
        /// </summary>
        /// <param name="lstChannels">Channels</param>
        public ChannelsEventArgs(List<Channel> lstChannels)
        {
            // A null argument becomes an empty list; otherwise the caller's list is kept by
            // reference, not copied.
            mLstChannels = (lstChannels == null) ? new List<Channel>() : lstChannels;
        }
        /// <summary>
        /// Internal form for building the list item by item through AddChannel while a response is
        /// read.
        /// </summary>
        internal ChannelsEventArgs()
        {
            mLstChannels = new List<Channel>();
        }
        internal void AddChannel(Channel newChannel)
        {
            mLstChannels.Add(newChannel);
        }

        /// <summary>
        /// List of Zap Channels.
        /// </summary>
        public List<Channel> Channels
        {
            get
            {
                return mLstChannels;
            }
        }

        /// <summary>
        /// Count of Channels
        /// </summary>
        public int Count
        {
            get
            {
                return mLstChannels.Count;
            }
        }
        /// <summary>
        /// Classname and number of contents to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, three channels give "3 channels"; there is no singular form for one.
            return Count.ToString()+" channels";
        }
    }
}
