/*
 * Carries a message from a ZapUser, made of a content type and a raw byte payload. ZapUserID and
 * Username are not stored. They are read from the sender on each access.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the MessageReceived event.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public MessageReceivedEventArgs(ZapUser sender, string contentType, byte[] message)
        {
            mObjSender = sender;
            mStrContentType = contentType;
            // The array reference is stored as is, so changes made to it by the caller or by a
            // handler are visible through Message.
            mBytMessage = message;
        }

        #endregion

        private ZapUser mObjSender;
        private string mStrContentType;
        private byte[] mBytMessage;

	//-------------- properties --------------//
        #region "Properties"

        public ZapUser Sender
        {
            get { return mObjSender; }
        }
        /// <summary>
        /// Dereferences the sender, so a null sender makes this property and Username throw.
        /// </summary>
        public int ZapUserID
        {
            get { return mObjSender.ZapUserID; }
        }
        public string Username
        {
            get { return mObjSender.Username; }
        }
        public string ContentType
        {
            get { return mStrContentType; }
        }
        public byte[] Message
        {
            get { return mBytMessage; }
        }

        #endregion
    }
}
