using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains data for LoggedIn event.
    /// </summary>
    public class LoggedInEventArgs : System.EventArgs
    {
        private ZapUser mObjLocalZapUser;
        /// <summary>
        /// Unlike the list-carrying event classes, this list is not replaced by an empty list when
        /// null.
        /// </summary>
        private List<ZapUser> mLstUsersLoggedIn;

        /// <summary>
        /// Create a new instance of LoggedInEventArgs.
        /// </summary>
        /// <param name="localUser">Local Zapuser.</param>
        /// <param name="lstUsersLoggedIn">Users already logged in.</param>
        public LoggedInEventArgs(ZapUser localUser, List<ZapUser> lstUsersLoggedIn)
        {
            // The caller's list is kept by reference, so later changes to it show through
            // UsersLoggedIn.
            this.mObjLocalZapUser = localUser;
            this.mLstUsersLoggedIn = lstUsersLoggedIn;

        }

        /// <summary>
        /// The local ZapUser.
        /// </summary>
        public ZapUser Local
        {
            get
            {
                return this.mObjLocalZapUser;
            }
        }

        /// <summary>
        /// Users already logged in.
        /// </summary>
        public List<ZapUser> UsersLoggedIn
        {
            // Can return null when null was passed in; check before enumerating.
            get
            {
                return this.mLstUsersLoggedIn;
            }
        }
    }
}
