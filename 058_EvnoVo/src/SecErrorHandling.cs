/*
 * Defines three EventArgs payloads: an internal error message, a debug message, and a login
 * failure code with description. Each takes its values in the constructor and exposes them
 * read-only. Each ToString adds an uppercase tag in front, so the kind of event can be told from
 * the logged text alone.
 */
using System;

namespace EvnoVo
{

    public class InternalErrorEventArgs : EventArgs
    {
        private string mStrErrorMsg;

        public InternalErrorEventArgs(string errMsg)
        {
            // A null message is kept as is; ToString then yields just "INTERNAL_ERROR: ", since
            // concatenating null adds nothing.
            mStrErrorMsg = errMsg;
        }

        public string ErrorMsg
        {
            get
            {
                return mStrErrorMsg;
            }
        }

        public override string ToString()
        {
            return "INTERNAL_ERROR: " + ErrorMsg;
        }
    }

    public class DebugEventArgs : EventArgs
    {
        private string mStrMsg;

        public DebugEventArgs(string msg)
        {
            mStrMsg = msg;
        }

        public string Msg
        {
            get
            {
                return mStrMsg;
            }
        }

        public override string ToString()
        {
            return "DEBUG: " + Msg;
        } 
    }

    public class LogInFailedEventArgs : EventArgs
    {
        private int mIntErrorCode;
        private string mStrDescription;

        /// <summary>
        /// The constructor is internal, so only this assembly raises login failures; outside
        /// handlers can only read them.
        /// </summary>
        internal LogInFailedEventArgs(int errorCode, string descr)
        {
            mIntErrorCode = errorCode;
            mStrDescription = descr;
        }

        public int ErrorCode
        {
            get
            {
                return mIntErrorCode;
            }
        }

        public string Description
        {
            get
            {
                return mStrDescription;
            }
        }

        public override string ToString()
        {
            // For example, code 5 with description "timeout" gives "LOGIN_FAILED: 5 - timeout".
            return "LOGIN_FAILED: " + ErrorCode.ToString() + " - " + Description;
        }
    }
}
