/*
 * Holds a channel and the name of a queue for a callback announcement. Both values are set once in
 * the constructor and returned unchanged by the properties, with no checks on null or empty input.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the CallbackAnnouncing event.
    /// </summary>
    public class CallbackAnnouncingEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public CallbackAnnouncingEventArgs(Channel objChannel, string queuename)
        {
            mObjChannel = objChannel;
            mStrQueuename = queuename;
        }

        #endregion

        /// <summary>
        /// Stored as given. A null channel or queue name is accepted and later returned as null.
        /// </summary>
        private Channel mObjChannel;
        private string mStrQueuename;

	//-------------- properties --------------//
        #region "Properties"

        public Channel Channel
        {
            get { return mObjChannel; }
        }
        public string Queuename
        {
            get { return mStrQueuename; }
        }

        #endregion
    }
}
