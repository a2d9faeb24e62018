using System;

namespace Zap
{
    /// <summary>
    /// Contains event arguments for events concerning a user.
    /// </summary>
    public class ZapUserEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never changed, so derived classes share one fixed user.
        /// </summary>
        private ZapUser mObjUser;

        /// <summary>
        /// Stores the user as given, including null, with no check.
        /// </summary>
        public ZapUserEventArgs(ZapUser user)
        {
            mObjUser = user;
        }

        public ZapUser User
        {
            get
            {
                return mObjUser;
            }
        }
    }
    /// <summary>
    /// Contains event arguments for UserSetUnavailable event.
    /// </summary>
    public class UserSetUnavailableEventArgs : ZapUserEventArgs
    {
        /// <summary>
        /// Stored as given; a null or empty reason is passed straight through to handlers.
        /// </summary>
        private string mStrReason;


        /// <summary>
        /// Instantiate a new instance of UserSetUnavailableEventArgs
        /// </summary>
        /// <param name="user">User</param>
        /// <param name="reason">Explanation for going away</param>
        public UserSetUnavailableEventArgs(ZapUser user, string reason)
            : base(user)
        {
            this.mStrReason = reason;
        }

        /// <summary>
        /// User is going away because of this reason.
        /// </summary>
        public string Reason
        {
            get
            {
                return this.mStrReason;
            }
        }
        
    }
}
