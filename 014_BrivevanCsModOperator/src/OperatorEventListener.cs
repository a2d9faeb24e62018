using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Listener responsible for subscribing to  events. 
    /// </summary>
    public class OperatorEventListener
    {
        /// <summary>
        /// Events that can be subscribed to
        /// </summary>
        public event OperatorEventHandler EventReceived;

        /// <summary>
        /// List of user ids that are subjects of current subscription
        /// </summary>
        private readonly HashSet<string> subscriptionList;

        /// <summary>
        /// Creates a listener with an empty subscription list
        /// </summary>
        public OperatorEventListener()
        {
            // Every access to the set below goes through ZyLock on this instance, so callers may
            // add, remove and query from different threads.
            this.subscriptionList = new HashSet<string>();
        }

        /// <summary>
        /// Checks current subscription list for a certain id
        /// </summary>
        /// <param name="id">user id</param>
        /// <returns>true if subscribing to events regarding a certain user id</returns>
        public bool IsSubscribed(string id)
        {
            using (ZyLock.Lock(this, "-"))
            {
                return subscriptionList.Contains(id);
            }
        }

        /// <summary>
        /// Gets an array of the current subscription list
        /// </summary>
        public string[] SubscriptionList
        {
            get
            {
                using (ZyLock.Lock(this, "-"))
                {
                    // Returns a copy taken under the lock, so callers can enumerate it while other
                    // threads add or remove ids.
                    return subscriptionList.ToArray();
                }
            }
        }

        /// <summary>
        /// Adds a new user id to the current subscription
        /// </summary>
        /// <param name="id">id to add to subscription</param>
        public void Add(string id)
        {
            using (ZyLock.Lock(this, "-"))
            {
                // HashSet ignores a duplicate id, so adding the same user twice keeps one entry
                // and one Remove drops it.
                subscriptionList.Add(id);
            }

        }

        /// <summary>
        /// Removes a user id from the current subscription
        /// </summary>
        /// <param name="id">id to remove from subscription</param>
        public void Remove(string id)
        {
            using (ZyLock.Lock(this, "-"))
            {
                subscriptionList.Remove(id);
            }
        }

        /// <summary>
        /// Triggers a event so that a subscriber can react on a event
        /// </summary>
        /// <param name="e">event args</param>
        public void OnEventReceived(OperatorEventArgs e)
        {
            // Copy the delegate first so a handler unsubscribing on another thread cannot turn it
            // null between the check and the call.
            var handler = EventReceived;
            if (handler != null) handler(this, e);
        }
    }
}
