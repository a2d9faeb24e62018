using System;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    /// <summary>
    /// EventArgs class for the eventhandler raised through the clientinterface when receiving an error back from SocialQueueHandler
    /// </summary>
    public class SocialErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction. Depending on the SocialTransporter path,
        /// ErrorType holds a WebExceptionStatus name, a status text or a response body.
        /// </summary>
        private readonly string errorType;
        private readonly string errorDesc;

        /// <summary>
        /// Constructor of the SocialErrorEventArgs
        /// </summary>
        /// <param name="errortype">The type of the error</param>
        /// <param name="errordesc">The error description as a string</param>
        public SocialErrorEventArgs(string errortype, string errordesc)
        {
            errorType = errortype;
            errorDesc = errordesc;
        }

        /// <summary>
        /// Property for the error type
        /// </summary>
        public string ErrorType
        {
            get { return errorType; }
        }

        /// <summary>
        /// Property for the error description
        /// </summary>
        public string ErrorDesc
        {
            get { return errorDesc; }
        }
    }
}
