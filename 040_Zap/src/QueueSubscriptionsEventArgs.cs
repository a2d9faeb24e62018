/*
 * Lists the user subscriptions of one queue. The public constructor takes a ready list and
 * replaces null with an empty one. The internal constructor starts empty so that AddSubscription
 * can fill it step by step. Either way Subscriptions is never null.
 */
using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Provides data for the QueueSubscriptions event.
    /// </summary>
    public class QueueSubscriptionsEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public QueueSubscriptionsEventArgs(string queuename, List<UserSubscription> users)
        {
            mStrQueuename = queuename;
            // The list is stored by reference and not copied, so later changes made by the caller
            // through the original list show up in Subscriptions.
            mLstUsers = (users != null) ? users : new List<UserSubscription>();
        }

        internal QueueSubscriptionsEventArgs(string queuename)
        {
            mStrQueuename = queuename;
            mLstUsers = new List<UserSubscription>();
        }

        #endregion

        private string mStrQueuename;
        private List<UserSubscription> mLstUsers;

        /// <summary>
        /// Adds without checking, so duplicates and null entries are kept.
        /// </summary>
        internal void AddSubscription(UserSubscription subscription)
        {
            mLstUsers.Add(subscription);
        }

	//-------------- properties --------------//
        #region "Properties"

        public string Queuename
        {
            get { return mStrQueuename; }
        }
        /// <summary>
        /// Returns the live list, so handlers can add or remove entries on the shared instance.
        /// </summary>
        public List<UserSubscription> Subscriptions
        {
            get { return mLstUsers; }
        }

        #endregion
    }
}
