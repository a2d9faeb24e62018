/*
 * Turns presence updates for a dn into an OperatorUser, caches the latest one per dn and passes it
 * to the callbacks registered for that dn. The first Subscribe for a dn also subscribes to the
 * presence manager, and the last Unsubscribe drops the presence subscription and the cached user.
 * Each update goes through Store, then to the callbacks, which run outside the lock, then to the
 * user's own change event. An update for the own user's dn also checks for a switch into free
 * seating. The sync object guards both dictionaries; presence calls and callbacks run outside it.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.Operator.PBX.Unfied;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Turns the office-phone status that the presence manager reports for a dn into an
    /// OperatorUser, keeps the latest one per subscribed dn and hands it to that dn's subscribers.
    /// </summary>
    public class OperatorGenerator
    {
        private const string logId = "OperatorGenerator";

        public delegate void OperatorUserChanged(OperatorUser operatorUser);

        /// <summary>
        /// Raised when the own user's phone turns to free seating.
        /// </summary>
        public event EventHandler FreeSeatingInitialized;

        private readonly CallCenterUserProvider callcenteruserprovider;
        private readonly UserBaseProvider userBaseProvider;
        private readonly IPresenceManager presenceManager;
        private readonly string maskText;

        private readonly object sync = new object();
        /// <summary>
        /// Keyed by dn. An entry exists only while it holds at least one callback, because
        /// Unsubscribe removes the entry once its list is empty.
        /// </summary>
        private readonly Dictionary<string, List<OperatorUserChanged>> subscribers = new Dictionary<string, List<OperatorUserChanged>>();
        /// <summary>
        /// Holds users only for dns that are in subscribers, because Store refuses any other dn and
        /// Unsubscribe removes both entries together.
        /// </summary>
        private readonly Dictionary<string, OperatorUser> users = new Dictionary<string, OperatorUser>();
        /// <summary>
        /// Remembers the own user's last free-seating value so the event fires only on a change
        /// from false to true.
        /// </summary>
        private bool ownFreeSeating;

        public ICallController CallController { get; private set; }

        public bool CanFreeSeating
        {
            // Reads the current controller, which may be the one returned by InjectCallControl.
            get { return CallController.CanFreeSeating; }
        }

        public OperatorGenerator(CallCenterUserProvider callcenteruserprovider, UserBaseProvider userBaseProvider, IPhonenumberFormatter formatter,
            ISecurityProvider securityProvider, IPresenceManager presenceManager, ICallController callController, string maskText)
        {
            this.callcenteruserprovider = callcenteruserprovider;
            this.userBaseProvider = userBaseProvider;
            this.presenceManager = presenceManager;
            this.CallController = callController;
            this.maskText = maskText;
        }

        /// <summary>
        /// Lets a placeholder (the softphone) wrap or replace the call controller.
        /// </summary>
        public void InjectCallControl(ICallControlPlaceholder placeholder)
        {
            // Whatever the placeholder returns replaces the controller, and later reads of
            // CallController and CanFreeSeating use it.
            CallController = placeholder.Inject(CallController);
        }

        public void Subscribe(string dn, OperatorUserChanged callback)
        {
            // A null or empty dn is ignored, so it is never subscribed at the presence manager.
            if (string.IsNullOrEmpty(dn))
                return;

            bool first;
            lock (sync)
            {
                List<OperatorUserChanged> list;
                // The presence subscription is made only for the first callback of a dn. A
                // callback that is already registered is not added again.
                first = !subscribers.TryGetValue(dn, out list);
                if (first)
                    subscribers[dn] = list = new List<OperatorUserChanged>();
                if (!list.Contains(callback))
                    list.Add(callback);
            }
            if (first)
            {
                // The current status is stored directly rather than passed to StatusUpdated, so
                // GetOperatorUser has a value at once but no callback is called for it.
                UserStatus current = presenceManager.Subscribe(dn, StatusUpdated);
                if (current != null)
                    Store(current);
            }
        }

        /// <summary>
        /// Takes the dn and callback pair that was given to Subscribe; the dn stays subscribed
        /// while it has other callbacks.
        /// </summary>
        public void Unsubscribe(string dn, OperatorUserChanged callback)
        {
            if (string.IsNullOrEmpty(dn))
                return;

            lock (sync)
            {
                List<OperatorUserChanged> list;
                if (!subscribers.TryGetValue(dn, out list))
                    return;
                // Removing a callback that was never added changes nothing, and the dn stays
                // subscribed while its list still has entries.
                list.Remove(callback);
                if (list.Count > 0)
                    return;
                subscribers.Remove(dn);
                users.Remove(dn);
            }
            // Called outside the lock, after both dictionaries have dropped the dn.
            presenceManager.Unsubscribe(dn, StatusUpdated);
        }

        public bool IsSubscribed(string dn)
        {
            lock (sync)
                return dn != null && subscribers.ContainsKey(dn);
        }

        public bool GetOperatorUser(string dn, out OperatorUser operatorUser)
        {
            operatorUser = null;
            lock (sync)
                return dn != null && users.TryGetValue(dn, out operatorUser);
        }

        private void StatusUpdated(UserStatus status)
        {
            OperatorUser user = Store(status);
            // Null means the dn has no subscribers any more, for example when it was unsubscribed
            // while this update was being built.
            if (user == null)
                return;

            OperatorUserChanged[] callbacks;
            lock (sync)
            {
                List<OperatorUserChanged> list;
                if (!subscribers.TryGetValue(status.Dn, out list))
                    return;
                // The list is copied so that callbacks run outside the lock and may themselves
                // call Subscribe or Unsubscribe.
                callbacks = list.ToArray();
            }
            foreach (OperatorUserChanged callback in callbacks)
            {
                try
                {
                    // A throwing callback is logged and the remaining callbacks still run.
                    callback(user);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "OperatorUserChanged handler failed for " + status.Dn, ex);
                }
            }
            user.OnOperatorUserChanged(EventArgs.Empty);

            // With the last value false and a new value of true, the event fires. True followed by
            // true does not fire again, and a return to false resets the value so the next true
            // fires again.
            if (status.Dn == userBaseProvider.OwnUser.Dn)
            {
                bool freeSeating = user.IsFreeSeating;
                if (freeSeating && !ownFreeSeating)
                    FreeSeatingInitialized?.Invoke(this, EventArgs.Empty);
                ownFreeSeating = freeSeating;
            }
        }

        /// <summary>
        /// Builds the OperatorUser for a subscribed dn. A status without an office phone gives a
        /// user whose phone is not connected and has no calls.
        /// </summary>
        private OperatorUser Store(UserStatus status)
        {
            // Without an office phone in the status, a disconnected phone for the dn is used, so
            // the OperatorUser is still built.
            OfficePhone phone = FindOfficePhone(status) ?? new OfficePhone { Dn = status.Dn, Connected = false };
            CallCenterUser ccu;
            callcenteruserprovider.SolveFromDn(status.Dn, out ccu);
            OperatorUser user = new OperatorUser(userBaseProvider.GetUserBaseFromDn(status.Dn), phone, maskText) { UserID = ccu.UserID };

            lock (sync)
            {
                if (!subscribers.ContainsKey(status.Dn))
                    return null;
                // A newer update for the same dn replaces the cached user.
                users[status.Dn] = user;
            }
            return user;
        }

        private static OfficePhone FindOfficePhone(UserStatus status)
        {
            // The phone types are tried in this order and the first one found as an OfficePhone
            // wins.
            foreach (Status.StatusType type in new[] { Status.StatusType.OfficePhone, Status.StatusType.OfficePhoneBroadWorks, Status.StatusType.OfficePhoneCUCM })
            {
                IStatus s;
                if (status.GetStatus(type, out s) && s is OfficePhone)
                    return (OfficePhone)s;
            }
            return null;
        }
    }
}
