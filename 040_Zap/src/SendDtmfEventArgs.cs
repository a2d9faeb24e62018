/*
 * Describes DTMF tones sent on a tagged channel, together with a reason text. ToString returns
 * only the reason.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the SendDtmf event.
    /// </summary>
    public class SendDtmfEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public SendDtmfEventArgs(string dtmfTones, string zyTag, string reason)
        {
            // All three strings are stored as given. Null or empty values are not checked.
            mStrDtmfTones = dtmfTones;
            mStrZyTag = zyTag;
            mStrReason = reason;
        }

        #endregion

        private string mStrDtmfTones;
        private string mStrZyTag;
        private string mStrReason;

	//-------------- properties --------------//
        #region "Properties"

        public string dtmfTones
        {
            get { return mStrDtmfTones; }
        }
        public string ZyTag
        {
            get { return mStrZyTag; }
        }
        public string Reason
        {
            get { return mStrReason; }
        }

        #endregion

        /// <summary>
        /// Returns Reason even when it is null or empty. The tones and tag never appear in this
        /// text.
        /// </summary>
        public override string ToString()
        {
            return Reason;
        }
    }
}
