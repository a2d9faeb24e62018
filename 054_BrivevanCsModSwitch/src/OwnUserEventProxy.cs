/*
 * Re-publishes the signed-in switch user's events through one long-lived object, so subscribers
 * need not re-attach when the user object changes. On a completed login, if the connection manager
 * holds a non-empty own user, the proxy stores that user, hooks thirteen of its events to private
 * forwarders and raises LoggedIn. On logout, once the connection manager's user is empty, it
 * unhooks the same thirteen, resets to SwitchUser.Empty and raises LoggedOut. Forwarders pass the
 * original sender and arguments through unchanged, and both login and logout also raise
 * SwitchUserUpdated.
 */
#region Using

using System;

#endregion

namespace Brivevan.Cs.Mod.Switch
{
    public class OwnUserEventProxy
    {
        #region Properties

        /// <summary>
        /// Compares by reference with the static Empty instance, which the private constructor
        /// builds without a connection manager.
        /// </summary>
        public bool IsEmpty { get { return this == Empty; } }

        #endregion

        #region Events

        public event EventHandler LoggedIn;
        public event EventHandler LoggedOut;
        public event EventHandler PickQueueLinksChanged;
        public event EventHandler SubscribedQueuesChanged;
        public event EventHandler SwitchLinkChanged;
        public event EventHandler SwitchTransfersChanged;
        public event EventHandler SwitchChannelChanged;
        public event EventHandler SwitchUserUpdated;
        public event EventHandler SwitchChannelsOnHoldChanged;
        public event EventHandler SwitchUserSetUnavailableFromServer;
        public event BeforeSwitchChannelEventHandler BeforeSwitchChannel;
        public event EventHandler NextIdleStateChanged;
        public event EventHandler HandledReasonCodeCallChanged;
        public event EventHandler ReceiveMoreChatsChanged;
        public event EventHandler SwitchUserStandbyChanged;
        public event EventHandler SpyChannelChanged;

        /// <summary>
        /// These connection manager subscriptions last for the proxy's whole lifetime; the per-user
        /// events are attached later, in connectionmanager_LoggedIn.
        /// </summary>
        internal OwnUserEventProxy(IConnectionManager connectionmanager)
        {
            this.connectionmanager = connectionmanager;

            this.connectionmanager.LoginCompleted += new EventHandler(connectionmanager_LoggedIn);
            this.connectionmanager.LoggedOut += new EventHandler<StateMachine.CloseActionEventArgs>(connectionmanager_LoggedOut);
            // This event is forwarded straight from the connection manager, not from the user, so
            // it reaches subscribers whether or not a user is attached.
            this.connectionmanager.SwitchUserSetUnavailableFromServer += new EventHandler(connectionmanager_SwitchUserSetUnavailableFromServer);
        }

        #endregion

        #region Constructor

        private OwnUserEventProxy()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Placeholder instance whose constructor subscribes to nothing, so its events never fire.
        /// </summary>
        public static OwnUserEventProxy Empty = new OwnUserEventProxy();

        private const string logId = "OwnUserEventProxy";
        private IConnectionManager connectionmanager;
        /// <summary>
        /// Starts as SwitchUser.Empty and returns to it on logout. The IsEmpty checks in the login
        /// and logout handlers rely on this to attach and detach exactly once per session.
        /// </summary>
        private SwitchUser ownuser = SwitchUser.Empty;

        #endregion

        #region method

        private void connectionmanager_LoggedOut(object sender, StateMachine.CloseActionEventArgs e)
        {
            // Both conditions must hold. The proxy must still hold a user, so a second logout
            // notification does nothing, and the connection manager must already have dropped its
            // user.
            if (!this.ownuser.IsEmpty && this.connectionmanager.OwnUser.IsEmpty)
            {
                // Lyssna inte på events från oss längre, null det nu! Go, go!
                this.ownuser.BeforeSwitchChannel -= OnBeforeSwitchChannel;
                this.ownuser.PickQueueLinksChanged -= OnPickQueueLinksChanged;
                this.ownuser.SubscribedQueuesChanged -= OnSubscribedQueuesChanged;
                this.ownuser.SwitchChannelsOnHoldChanged -= OnSwitchChannelsOnHoldChanged;
                this.ownuser.SwitchLinkChanged -= OnSwitchLinkChanged;
                this.ownuser.SwitchTransfersChanged -= OnSwitchTransfersChanged;
                this.ownuser.SwitchUserUpdated -= OnSwitchUserUpdated;
                this.ownuser.SwitchUserStandbyChanged -= OnSwitchUserStandbyChanged;
                this.ownuser.NextIdleStateChanged -= OnNextIdleStateChanged;
                this.ownuser.HandledReasonCodeChannelChanged -= OnHandledReasonCodeCallChanged;
                this.ownuser.SwitchChannelChanged -= ownuser_SwitchChannelChanged;
                this.ownuser.ReceiveMoreChatsChanged -= ownuser_ReceiveMoreChatsChanged;
                this.ownuser.SpyChannelChanged -= Ownuser_SpyChannelChanged;

                // The reset comes after the -= calls, so they detach from the same object the +=
                // calls attached to. LoggedOut then carries SwitchUser.Empty as its sender.
                this.ownuser = SwitchUser.Empty;

                OnLoggedOut(this.ownuser, e);
            }
        }

        private void connectionmanager_LoggedIn(object sender, EventArgs e)
        {
            // Prevents double subscription: a repeated LoginCompleted while a user is held, or one
            // that arrives before the connection manager has a user, goes to the else branch and
            // only logs.
            if (this.ownuser.IsEmpty && !this.connectionmanager.OwnUser.IsEmpty)
            {
                this.ownuser = this.connectionmanager.OwnUser;

                this.ownuser.BeforeSwitchChannel += OnBeforeSwitchChannel;
                this.ownuser.PickQueueLinksChanged += OnPickQueueLinksChanged;
                this.ownuser.SubscribedQueuesChanged += OnSubscribedQueuesChanged;
                this.ownuser.SwitchChannelsOnHoldChanged += OnSwitchChannelsOnHoldChanged;
                this.ownuser.SwitchLinkChanged += OnSwitchLinkChanged;
                this.ownuser.SwitchTransfersChanged += OnSwitchTransfersChanged;
                this.ownuser.SwitchUserUpdated += OnSwitchUserUpdated;
                this.ownuser.SwitchUserStandbyChanged += OnSwitchUserStandbyChanged;
                this.ownuser.NextIdleStateChanged += OnNextIdleStateChanged;
                this.ownuser.HandledReasonCodeChannelChanged += OnHandledReasonCodeCallChanged;
                this.ownuser.SwitchChannelChanged += ownuser_SwitchChannelChanged;
                this.ownuser.ReceiveMoreChatsChanged += ownuser_ReceiveMoreChatsChanged;
                this.ownuser.SpyChannelChanged += Ownuser_SpyChannelChanged;

                // Handlers are attached before LoggedIn fires, so a subscriber reacting to
                // LoggedIn already receives the user's later changes; the event's sender is the
                // new user.
                OnLoggedIn(this.ownuser, e);

                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("connectionmanager_LoggedIn, ZapUserID = {0}", this.ownuser.ZapUserID));
            }
            else
            {
                // Logs the ID of the user the proxy currently holds, not the one the connection
                // manager reports.
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("connectionmanager_LoggedIn, Old-ZapUserID = {0}. NOT loggedIn", this.ownuser.ZapUserID));
            }
        }

        private void Ownuser_SpyChannelChanged(object sender, EventArgs e)
        {
            this.SpyChannelChanged?.Invoke(sender, e);
        }

        private void OnSwitchUserStandbyChanged(object sender, EventArgs e)
        {
            if (this.SwitchUserStandbyChanged != null)
                this.SwitchUserStandbyChanged(sender, e);
        }

        private void ownuser_ReceiveMoreChatsChanged(object sender, EventArgs e)
        {
            if (this.ReceiveMoreChatsChanged != null)
                this.ReceiveMoreChatsChanged(sender, e);
        }

        private void connectionmanager_SwitchUserSetUnavailableFromServer(object sender, EventArgs e)
        {
            if (this.SwitchUserSetUnavailableFromServer != null)
                this.SwitchUserSetUnavailableFromServer(sender, e);
        }

        /// <summary>
        /// The user's source event is HandledReasonCodeChannelChanged, but subscribers see it as
        /// HandledReasonCodeCallChanged.
        /// </summary>
        private void OnHandledReasonCodeCallChanged(object sender, EventArgs e)
        {
            if (this.HandledReasonCodeCallChanged != null)
                this.HandledReasonCodeCallChanged(sender, e);
        }

        private void OnLoggedIn(object sender, EventArgs e)
        {
            // Typ bara som event. Lägg inte till metoden, tack.
            if (this.LoggedIn != null)
            {
                this.LoggedIn(sender, e);
            }
            // Raising SwitchUserUpdated after LoggedIn lets listeners that only watch user updates
            // refresh on login too.
            OnSwitchUserUpdated(sender, e);
        }

        private void OnLoggedOut(object sender, EventArgs e)
        {
            // Typ bara som event. Lägg inte till metoden, tack.
            if (this.LoggedOut != null)
            {
                this.LoggedOut(sender, e);
            }
            // The same happens on logout, so SwitchUserUpdated listeners see the change to
            // SwitchUser.Empty.
            OnSwitchUserUpdated(sender, e);
        }

        private void OnPickQueueLinksChanged(object sender, EventArgs e)
        {
            if (this.PickQueueLinksChanged != null)
                this.PickQueueLinksChanged(sender, e);
        }

        private void OnSubscribedQueuesChanged(object sender, EventArgs e)
        {
            if (this.SubscribedQueuesChanged != null)
                this.SubscribedQueuesChanged(sender, e);
        }

        private void OnSwitchUserUpdated(object sender, EventArgs e)
        {
            if (this.SwitchUserUpdated != null)
                this.SwitchUserUpdated(sender, e);
        }

        private void OnBeforeSwitchChannel(object sender, BeforeSwitchChannelEventArgs e)
        {
            if (this.BeforeSwitchChannel != null)
                this.BeforeSwitchChannel(sender, e);
        }

        private void OnSwitchLinkChanged(object sender, EventArgs e)
        {
            if (this.SwitchLinkChanged != null)
                this.SwitchLinkChanged(sender, e);
        }

        private void OnSwitchTransfersChanged(object sender, EventArgs e)
        {
            if (this.SwitchTransfersChanged != null)
                this.SwitchTransfersChanged(sender, e);
        }

        private void ownuser_SwitchChannelChanged(object sender, EventArgs e)
        {
            if (this.SwitchChannelChanged != null)
                this.SwitchChannelChanged(sender, e);
        }

        private void OnSwitchChannelsOnHoldChanged(object sender, EventArgs e)
        {
            if (this.SwitchChannelsOnHoldChanged != null)
                this.SwitchChannelsOnHoldChanged(sender, e);
        }

        private void OnNextIdleStateChanged(object sender, EventArgs e)
        {
            if (this.NextIdleStateChanged != null)
                this.NextIdleStateChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// Returns the current user, or SwitchUser.Empty outside a session; it follows the login
        /// and logout handlers, not the connection manager directly.
        /// </summary>
        public SwitchUser OwnUser { get { return this.ownuser; } }

    }
}
