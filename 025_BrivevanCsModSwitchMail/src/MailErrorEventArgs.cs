/*
 * Carries an error category and a description as read-only strings to handlers of failed fetch and
 * send events. Both are set once in the constructor.
 */
using System;

namespace Brivevan.Cs.Mod.SwitchMail
{
    public class MailErrorEventArgs : EventArgs
    {
        readonly string errorType;
        readonly string errorDesc;

        public MailErrorEventArgs(string errortype, string errordesc)
        {
            errorType = errortype;
            errorDesc = errordesc;
        }

        public string ErrorType
        {
            get { return errorType; }
        }

        public string ErrorDesc
        {
            get { return errorDesc; }
        }
    }
}
