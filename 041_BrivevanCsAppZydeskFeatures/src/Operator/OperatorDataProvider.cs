/*
 * Supplies OperatorUser data for grid rows of users and turns it into presence status. It keeps
 * subscriptions through OperatorSubscriptionHandler limited to users in the grid's current view.
 * Request returns cached operator data; for an unknown user it either subscribes at once, when the
 * event provider already covers that user, or queues the user ID. sbTimer then subscribes a
 * sorted, de-duplicated, in-view batch shortly after. When the grid invalidates from its timer,
 * gbTimer is started, and on expiry it unsubscribes every subscribed user no longer in view.
 * Incoming operator events invalidate the grid cells recorded by RequestForUpdate and raise
 * UserUpdated for each matching call-center user's Dn.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    using User = Brivevan.Cs.Mod.User.User;
    internal class OperatorDataProvider : IGridColumnDataProvider<
        Mod.User.User, Mod.Operator.OperatorUser>, IPresenceProvider<User>
    {
        #region Private fields
        private const string logId = "OperatorDataProvider";

        /// <summary>
        /// User IDs awaiting subscription, filled by AddToSubList and drained by Subscribe. Every
        /// access goes through ZyLock on the list itself, because the drain runs from a timer
        /// thread.
        /// </summary>
        private List<string> sublist = new List<string>();

        private Timer gbTimer;
        private Timer sbTimer;
        private IGant<Mod.User.User> gant;

        private CallCenter callcenter;
        private OperatorGenerator generator;
        private string phone;

        private CallCenterUserProvider ccuprovider;
        /// <summary>
        /// Grid request args recorded per trimmed user ID by RequestForUpdate, so Update can
        /// invalidate the cells that showed that user. Users whose Dn does not resolve share the
        /// empty-string key.
        /// </summary>
        private Dictionary<string, List<GridDataRequestArgs<Mod.User.User>>> invalidateMap;

        private OperatorSubscriptionHandler operatorUserSubscriber;
        #endregion

        #region Construct/destroy
        public OperatorDataProvider(OperatorGenerator generator, IGant<Mod.User.User> gant,
             CallCenter callcenter, CallCenterUserProvider ccuprovider, string phone)
        {
            this.generator = generator;
            this.gant = gant;
            this.callcenter = callcenter;
            this.ccuprovider = ccuprovider;
            // Grid timer invalidations start the one-shot gbTimer, which later drops subscriptions
            // for users that left the view.
            gant.Grid.InvalidatedFromTimer +=
                new EventHandler(Grid_InvalidatedFromTimer);
            invalidateMap = new
                Dictionary<string, List<GridDataRequestArgs<Mod.User.User>>>();
            gbTimer = new Timer();
            gbTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(gbTimer_Elapsed).Invoke;
            gbTimer.Interval = 60000;
            gbTimer.Interval = 20000;
            // One-shot: each expiry runs a single cleanup, and Grid_InvalidatedFromTimer starts it
            // again only when it is not already running.
            gbTimer.AutoReset = false;
            sbTimer = new Timer();
            sbTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(sbTimer_Elapsed).Invoke;
            // The short one-shot delay lets user IDs requested in quick succession, such as rows
            // painted together, collect into one Subscribe batch.
            sbTimer.Interval = 250;
            sbTimer.AutoReset = false;
            this.phone = phone;

            operatorUserSubscriber = generator.OperatorSubscriptionHandler();
            // Events arrive through a listener registered for this instance and are routed to
            // Update.
            OperatorEventListener eventListener = operatorUserSubscriber.NewOperatorEventListener(this);
            eventListener.EventReceived += eventListener_EventReceived;
        }


        void sbTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Subscribe();
        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // if gbTimer is not enabled, start the timer ...
            if (!gbTimer.Enabled)
            {
                gbTimer.Start();
            }
        }

        private void Subscribe()
        {
            List<string> toBeSubscribed;
            // The pending list is copied and cleared under the lock, so IDs added during the
            // subscribe call go to the next batch instead of being lost.
            using (ZyLock.Lock(sublist, "OperatorDataProvider.sublist"))
            {
                toBeSubscribed = new List<string>(sublist);
                sublist.Clear();
            }

            // IDs of the users currently shown; queued users that have since left the view are not
            // subscribed.
            HashSet<string> viewset = new HashSet<string>(ToUserIDs(gant.CurrentView));

            //  sort and remove all duplicates         
            toBeSubscribed.Sort();
            // Sorting puts duplicates next to each other, so one pass can drop them. Example:
            // queued b, a, b, x with view {a, b} sorts to a, b, b, x. The second b equals its
            // predecessor and is removed, and x is not in view and is removed, leaving a, b. The
            // i-- keeps the index on the element that slid into the removed slot.
            for (int i = 0; i < toBeSubscribed.Count; i++)
            {
                if (!viewset.Contains(toBeSubscribed[i]))
                {
                    toBeSubscribed.RemoveAt(i--);
                }
                else if (i > 0)
                {
                    if (toBeSubscribed[i] == toBeSubscribed[i - 1])
                    {
                        toBeSubscribed.RemoveAt(i--);
                    }
                }
            }

            if (toBeSubscribed.Count > 0)
            {
                operatorUserSubscriber.Subscribe(this,toBeSubscribed);
            }                                                       
        }

        #endregion
        #region IGridColumnDataProvider<User,OperatorUser> Members

        /// <summary>
        /// The clone shares the dependencies but gets its own pending list, timers, invalidate map
        /// and event listener, and subscribes under its own identity.
        /// </summary>
        public IGridColumnDataProvider<User, OperatorUser> Clone()
        {
            return new OperatorDataProvider(generator, gant, callcenter, ccuprovider, phone);
        }

        public OperatorUser Request(User zUser)
        {
            if (zUser == null)
                return null;

            // An empty ID means the Dn did not resolve to a call-center user; such users are
            // neither subscribed nor queued.
            string userid = ToUserID(zUser);
            OperatorUser ou = operatorUserSubscriber.Get(this, userid);

            if ((ou == null) && (!string.IsNullOrEmpty(userid)))
            {
                // When the event provider already watches this user, the subscription is immediate
                // and the fresh data is returned now. Otherwise the ID is queued and this call
                // returns null until a Request made after the batch subscription.
                if (operatorUserSubscriber.IsSubscribedByEventProvider(userid))
                {
                    operatorUserSubscriber.Subscribe(this, userid);
                    return operatorUserSubscriber.Get(this, userid);
                }
                else
                {
                    AddToSubList(userid);   
                }
            }
            return ou;
        }
        public OperatorUser RequestPeriodsShown(User zUser)
        {
            throw new NotImplementedException("Method not implemented");
        }

        private void AddToSubList(string userid)
        {
            using (ZyLock.Lock(sublist, "OperatorDataProvider.sublist"))
            {
                sublist.Add(userid);

                // Only the first ID after a batch starts the timer; later IDs join the running
                // window without restarting it.
                if (!sbTimer.Enabled)
                {
                    sbTimer.Start();
                }
            }
        }


        public OperatorUser RequestForUpdate(
            User zUser, GridDataRequestArgs<User> args)
        {
            if (zUser == null)
                return null;
            string userid = ToUserID(zUser);
            // Each args object is stored once per user, so repeated update requests for the same
            // cell do not multiply its invalidations.
            if (invalidateMap.ContainsKey(userid))
            {
                if (!invalidateMap[userid].Contains(args))
                    invalidateMap[userid].Add(args);
            }
            else
            {
                invalidateMap.Add(userid, new List<GridDataRequestArgs<User>>() { args });
            }
            return ((IGridColumnDataProvider<User, OperatorUser>)this).Request(zUser);
        }

        public int ExpandedLength(User user)
        {
            var ouser = ((IGridColumnDataProvider<User, OperatorUser>)this).
                Request(user as User);
            if (ouser != null)
            {
                // Counts the user's calls in the listed active states: an operator with two such
                // calls yields 2 and one with none yields 0, while a user with no operator data
                // yet yields 1.
                int xn = 0;
                try
                {
                    foreach (Phonecall call in ouser.GetPhoneCalls(
                        UserPhoneState.Ringing,
                        UserPhoneState.Alerting,
                        UserPhoneState.Connected,
                        UserPhoneState.SShelf,
                        UserPhoneState.ZYholdin,
                        UserPhoneState.ZYhslr,
                        UserPhoneState.ZYdnd))
                    {
                        xn++;
                    }
                }
                catch (Exception xe)
                {
                    // An exception during enumeration is logged, and the count reached so far is
                    // returned.
                    Log.LogExceptionLowLevel(logId, "ExpandedLength error: ", xe);
                }

                return xn;
            }
            return 1;
        }

        /// <summary>
        /// Updates cells (Gridlinecells) with respect to an operatorUser that has been recently updated 
        /// </summary>
        private void Update(Mod.Operator.OperatorUser oUser)
        {
            List<GridDataRequestArgs<Mod.User.User>> argsList;
            if (invalidateMap.TryGetValue(oUser.UserID, out argsList))
            {
                // Iterates a copy of the list, so the list may change while cells are being
                // invalidated.
                foreach (GridDataRequestArgs<Mod.User.User> args
                    in argsList.ToArray())
                {
                    args.Invalidate();
                }
            }

            if (UserUpdated != null)
            {
                List<CallCenterUser> ccuserList;
                // One PBX user ID can map to several call-center users; each one with a non-empty
                // base entry gets its own UserUpdated by Dn.
                if (ccuprovider.SolveFromPBXId(oUser.UserID, out ccuserList))
                {
                    foreach (CallCenterUser ccu in ccuserList)
                    {
                        if (!ccu.Base.IsEmpty)
                        {
                            UserUpdated(ccu.Base.Dn);
                        }
                    }
                }
            }
        }

        private void UnsubscribeOperatorUsers()
        {
            HashSet<string> viewset = new HashSet<string>(ToUserIDs(gant.CurrentView));
            List<string> unsublist = new List<string>();

            // Every subscription held by this instance whose user is not in the current view is
            // released in one Unsubscribe call; nothing is called when all of them are visible.
            foreach (string subuser in operatorUserSubscriber.SubscriptionList(this))
            {
                if (!viewset.Contains(subuser))
                {
                    unsublist.Add(subuser);
                }
            }
            if (unsublist.Count > 0)
            {
                operatorUserSubscriber.Unsubscribe(this, unsublist);
            }
        }

        private String ToUserID(User user)
        {
            CallCenterUser ccuser;
            if (callcenter.SolveFromDn(user.Dn, out ccuser))
            {
                // Trimmed so the ID matches those from ToUserIDs and the keys of invalidateMap.
                return ccuser.UserID.Trim();
            }
            return string.Empty;
        }

        private IEnumerable<String> ToUserIDs(IEnumerable<User> zUsers)
        {
            // Lazy, and users whose Dn does not resolve are skipped, so the result can be shorter
            // than the input.
            foreach (User zUser in zUsers)
            {
                CallCenterUser ccuser;
                if (callcenter.SolveFromDn(zUser.Dn, out ccuser))
                {
                    yield return ccuser.UserID.Trim();
                }
            }
        }
        private void eventListener_EventReceived(object sender, OperatorEventArgs e)
        {
            Update(e.OperatorUser);
        }

        void gbTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UnsubscribeOperatorUsers();
        }

        #endregion

        #region IPresenceProvider<User> Members

        public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;

        public PresenceInfo GetStatus(User user)
        {
            // Hunt group entries are reported unavailable without any lookup of operator data.
            if (user.TypeName == UsrTypeName.hunt)
            {
                return new PresenceInfo(PresenceInfo.PresenceStatus.Unavailable, string.Empty);
            }
            // May queue a subscription as a side effect, in which case this first call falls
            // through to Unavailable.
            OperatorUser uOp = Request(user);
            if (uOp != null)
            {
                if (uOp.UserServerState == UserServerState.Connected)
                {
                    // While connected, do-not-disturb takes precedence over call state.
                    if (uOp.DoDnD)
                    {
                        return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, "DND");
                    }
                    switch (uOp.State)
                    {
                        case UserPhoneState.Alerting:
                        case UserPhoneState.Connected:
                        case UserPhoneState.Ringing:
                        case UserPhoneState.ZYhslr:
                            return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, "");
                        case UserPhoneState.Idle:
                            return new PresenceInfo(PresenceInfo.PresenceStatus.Available, "");
                    }
                }
            }
            // Reached for missing operator data, a server state other than Connected, or any phone
            // state besides the five listed.
            return new PresenceInfo(PresenceInfo.PresenceStatus.Unavailable, "");
        }
        #endregion
        #region IPresenceProvider Members

        public string DisplayName
        {
            // Reports the phone string passed to the constructor.
            get { return phone; }
        }

        #endregion
    }
}
