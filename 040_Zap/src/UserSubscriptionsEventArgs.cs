/*
 * Lists the queue subscriptions of one user, mirroring QueueSubscriptionsEventArgs from the user's
 * side. The public constructor replaces a null list with an empty one. The internal constructor
 * starts empty for AddSubscription to fill. ZapUserID and Username are read from the stored
 * ZapUser on each access.
 */
using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Provides data for the UserSubscriptions event.
    /// </summary>
    public class UserSubscriptionsEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public UserSubscriptionsEventArgs(ZapUser user, List<QueueSubscription> subscriptions)
        {
            mObjUser = user;
            // The list is kept by reference, so the caller and any handlers share the same
            // instance.
            mLstSubscriptions = (subscriptions != null) ? subscriptions : new List<QueueSubscription>();
        }

        internal UserSubscriptionsEventArgs(ZapUser user)
        {
            mObjUser = user;
            mLstSubscriptions = new List<QueueSubscription>();
        }

        #endregion

        private ZapUser mObjUser;
        private List<QueueSubscription> mLstSubscriptions;

        /// <summary>
        /// Appends without checking for duplicates or null, and only code in this assembly can call
        /// it.
        /// </summary>
        internal void AddSubscription(QueueSubscription subscription)
        {
            mLstSubscriptions.Add(subscription);
        }

	//-------------- properties --------------//
        #region "Properties"

        public ZapUser User
        {
            get { return mObjUser; }
        }
        /// <summary>
        /// Dereferences the stored user, so a null user makes this property and Username throw,
        /// while User and Subscriptions still return normally.
        /// </summary>
        public int ZapUserID
        {
            get { return mObjUser.ZapUserID; }
        }
        public string Username
        {
            get { return mObjUser.Username; }
        }
        public List<QueueSubscription> Subscriptions
        {
            get { return mLstSubscriptions; }
        }

        #endregion
    }
}
