using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Contains a list of users.
    /// </summary>
    public class UsersEventArgs : System.EventArgs
    {
        /// <summary>
        /// Always holds a list, never null, so Count is safe to read.
        /// </summary>
        private List<ZapUser> mLstUsers;

        /// <summary>
        /// Create a new instance of UsersEventArgs.
        /// </summary>
        /// <param name="lstUsers">Users</param>
        public UsersEventArgs(List<ZapUser> lstUsers)
        {
            // A null argument becomes an empty list; a non-null list is kept by reference.
            mLstUsers = (lstUsers == null) ? new List<ZapUser>() : lstUsers;
        }
        /// <summary>
        /// Internal form for building the list through AddUser; nothing stops a user being added
        /// twice.
        /// </summary>
        internal UsersEventArgs()
        {
            mLstUsers = new List<ZapUser>();
        }
        internal void AddUser(ZapUser newUser)
        {
            mLstUsers.Add(newUser);
        }

        /// <summary>
        /// List of Zap Users.
        /// </summary>
        public List<ZapUser> Users
        {
            get
            {
                return mLstUsers;
            }
        }

        /// <summary>
        /// Count of users.
        /// </summary>
        public int Count
        {
            get
            {
                return mLstUsers.Count;
            }
        }
        /// <summary>
        /// Contatins class name and number of users in list.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, four users give "4 users".
            return Count.ToString()+" users";
        }
    }
}
