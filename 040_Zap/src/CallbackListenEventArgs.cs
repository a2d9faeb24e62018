/*
 * Reports the result of a callback listen attempt on a channel. It records the origin destination,
 * the user's id and name, the result code, a message duration in seconds and a reason text. Every
 * value is fixed at construction except ZyTag, which is read from the stored Channel each time it
 * is requested.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the CallbackListen event.
    /// </summary>
    public class CallbackListenEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public CallbackListenEventArgs(Channel objChannel, Destination fromDestination, int zapuserid, string username, ChannelTransferResult result, int msgSecs, string reason)
        {
            mObjChannel = objChannel;
            mObjFromDestination = fromDestination;
            mIntZapUserID = zapuserid;
            mStrUsername = username;
            mEnumResult = result;
            mIntMessageSecs = msgSecs;
            mStrReason = reason;
        }

        #endregion

        /// <summary>
        /// Channel is the only field other members depend on: ZyTag reads through it, so it must be
        /// non-null whenever ZyTag is used.
        /// </summary>
        private Channel mObjChannel;
        private Destination mObjFromDestination;
        private int mIntZapUserID;
        private string mStrUsername;
        private ChannelTransferResult mEnumResult;
        private int mIntMessageSecs;
        private string mStrReason;

	//-------------- properties --------------//
        #region "Properties"

        public Channel Channel
        {
            get { return mObjChannel; }
        }
        /// <summary>
        /// Not stored in this object. It reads Channel.ZyTag on each access, so a null channel
        /// throws NullReferenceException here, while every other property would still return
        /// normally.
        /// </summary>
        public string ZyTag
        {
            get { return mObjChannel.ZyTag; }
        }
        public Destination From
        {
            get { return mObjFromDestination; }
        }
        public int ZapUserID
        {
            get { return mIntZapUserID; }
        }
        public string Username
        {
            get { return mStrUsername; }
        }
        public string Reason
        {
            get { return mStrReason; }
        }
        public ChannelTransferResult Result
        {
            get { return mEnumResult; }
        }
        /// <summary>
        /// Returns the msgSecs constructor argument unchanged, with no range check, so zero or a
        /// negative value is passed through.
        /// </summary>
        public int MessageSeconds
        {
            get { return mIntMessageSecs; }
        }

        #endregion
    }
}
