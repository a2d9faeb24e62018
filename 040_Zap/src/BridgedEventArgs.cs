/*
 * Carries the outcome of bridging two channels: the two Channel objects that were joined and a
 * ChannelTransferResult for the attempt. All three values are fixed in the constructor and exposed
 * through read-only properties.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the Bridged event.
    /// </summary>
    public class BridgedEventArgs : System.EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public BridgedEventArgs(Channel objChannel1, Channel objChannel2, ChannelTransferResult result)
        {
            mObjChannel1 = objChannel1;
            mObjChannel2 = objChannel2;
            mEnumResult = result;
        }

        #endregion

        /// <summary>
        /// Protected rather than private, so a derived class can read or replace these values; the
        /// public properties only return them.
        /// </summary>
        protected Channel mObjChannel1;
        protected Channel mObjChannel2;
        protected ChannelTransferResult mEnumResult;

	//-------------- properties --------------//
        #region "Properties"

        public Channel Channel1
        {
            get { return mObjChannel1; }
        }
        public Channel Channel2
        {
            get { return mObjChannel2; }
        }
        /// <summary>
        /// A ChannelTransferResult, so it can be Success, Success2 or any failure code, including
        /// NoSuchChannel (-1).
        /// </summary>
        public ChannelTransferResult Result
        {
            get { return mEnumResult; }
        }

        #endregion
    }
}
