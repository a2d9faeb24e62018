/*
 * Acts as a switch user state provider that reports the own user as Busy or Idle with respect to
 * mail. The constructor registers the handler with the connection manager and hooks user and call
 * manager events, and each of them re-runs SetChatState. SetChatState reads the user's link,
 * transfer, hold and accepted-mail state and picks the new state according to the state it
 * reported last. Leaving Busy while a channel is still offered is delayed by a one-shot timer
 * whose Elapsed handler sets Idle. StateChanged is raised only when the stored state changes,
 * except on timer expiry, which raises it unconditionally.
 */
#region Using

using System;
using System.Timers;

#endregion

namespace Brivevan.Cs.Mod.Switch
{
    public class SwitchMailHandler : ISwitchUserStateProvider
    {
        #region Fields and properties

        private IStateMachine statemachine;
        private string statechangedreason = "";
        /// <summary>
        /// A 1500 ms timer that fires once, because AutoReset is set to false in the constructor;
        /// calling Stop and then Start restarts the full delay.
        /// </summary>
        private Timer idlebusytime = new Timer(1500);

        /// <summary>
        ///   State has changed. Sender is ISwitchUserStateProvider.
        /// </summary>
        private event EventHandler _statechanged;

        /// <summary>
        /// SetChatState branches on this state. It starts as Idle and changes only through the
        /// StateChanged helper and the timer.
        /// </summary>
        private SwitchUserState switchuserstate = SwitchUserState.Idle;
        private SwitchMailState switchmailstate = SwitchMailState.Enabled;

        #endregion

        #region ISwitchUserStateProvider Members

        string ISwitchUserStateProvider.DisplayName
        {
            get { return "SwitchMailHandler"; }
        }

        SwitchUserState ISwitchUserStateProvider.State
        {
            get { return SwitchUserState; }
        }

        /// <summary>
        /// Fixed values: this provider reports user and mail state only, not work, chat or social
        /// state.
        /// </summary>
        SwitchUserWorkState ISwitchUserStateProvider.WorkState
        {
            get { return SwitchUserWorkState.Active; }
        }

        SwitchChatState ISwitchUserStateProvider.ChatState
        {
            get { return SwitchChatState.Unknown; }
        }

        SwitchMailState ISwitchUserStateProvider.MailState
        {
            get { return SwitchMailState; }
        }

        SwitchSocialState ISwitchUserStateProvider.SocialState
        {
            get { return SwitchSocialState.Unknown; }
        }

        /// <summary>
        /// Explicit accessors route the interface event onto the private _statechanged field, which
        /// this class raises itself.
        /// </summary>
        event EventHandler ISwitchUserStateProvider.StateChanged
        {
            add
            {
                _statechanged += value;
            }

            remove
            {
                _statechanged -= value;
            }
        }

        string ISwitchUserStateProvider.StateChangedReason
        {
            get { return statechangedreason; }
        }

        #endregion

        #region Constructor

        public SwitchMailHandler(IStateMachine statemachine)
        {
            this.statemachine = statemachine;
            // Registration comes before the event hooks, and the provider reports Idle until
            // SetChatState first changes it.
            this.statemachine.ConnectionManager.RegisterSwitchUserStateProvider(this);

            statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged += new EventHandler(OwnUserProxy_SwitchTransfersChanged);
            statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged += new EventHandler(OwnUser_SwitchLinkChanged);
            statemachine.ConnectionManager.OwnUserProxy.SwitchUserUpdated += new EventHandler(OwnUserProxy_SwitchUserUpdated);

            statemachine.CallManager.HasAcceptedCallBackChanged += new EventHandler(CallManager_HasAcceptedCallBackChanged);
            statemachine.CallManager.CallReasonsUpdated += new EventHandler(CallManager_CallReasonsUpdated);
            // This handler's name mentions chat, but it is hooked to HasAcceptedMailChanged; like
            // the other handlers it only re-evaluates the state.
            statemachine.CallManager.HasAcceptedMailChanged += CallManager_HasAcceptedChatChanged;

            // Without this, the timer would fire every 1.5 s and keep forcing Idle.
            idlebusytime.AutoReset = false;
            idlebusytime.Elapsed += new ElapsedEventHandler(idlebusytime_Elapsed);
        }

        #endregion

        #region Method

        private void CallManager_HasAcceptedChatChanged(object sender, EventArgs e)
        {
            SetChatState();
        }

        private void CallManager_CallReasonsUpdated(object sender, EventArgs e)
        {
            SetChatState();
        }

        private void CallManager_HasAcceptedCallBackChanged(object sender, EventArgs e)
        {
            SetChatState();
        }

        private void OwnUserProxy_SwitchUserUpdated(object sender, EventArgs e)
        {
            SetChatState();
        }

        /// <summary>
        /// System.Timers.Timer without a SynchronizingObject raises Elapsed on a thread pool
        /// thread, so StateChanged subscribers may be called on a different thread than for the
        /// other events. The handler sets Idle directly and raises StateChanged even if the state
        /// was already Idle.
        /// </summary>
        private void idlebusytime_Elapsed(object sender, ElapsedEventArgs e)
        {
            switchuserstate = SwitchUserState.Idle;

            if (_statechanged != null)
            {
                _statechanged(this, EventArgs.Empty);
            }
        }

        private void OwnUser_SwitchLinkChanged(object sender, EventArgs e)
        {
            SetChatState();
        }

        private void OwnUserProxy_SwitchTransfersChanged(object sender, EventArgs e)
        {
            SetChatState();
        }

        private SwitchUserState SwitchUserState
        {
            get
            {
                return switchuserstate;
            }
        }

        private SwitchMailState SwitchMailState
        {
            get
            {
                return switchmailstate;
            }
        }

        /// <summary>
        /// Recomputes the state on every hooked event. Disabled mail and a missing user are checked
        /// first and force Idle before the Busy and Idle branches run.
        /// </summary>
        private void SetChatState()
        {
            if (this.statemachine.ConnectionManager.OwnUser.MailState == SwitchMailState.Disabled)
            {
                this.Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
                return;
            }

            if (statemachine.ConnectionManager.OwnUser.IsEmpty)
            {
                this.Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
            }
            else
            {
                // Leaving Busy requires an idle user with no accepted mail and no incoming
                // transfer. If a channel is still offered, Idle is deferred by restarting the
                // timer, so the state stays Busy for at least 1.5 s more. With an incoming
                // transfer, the state is left as it is.
                if (this.SwitchUserState == SwitchUserState.Busy)
                {
                    if (IsIdle(statemachine.ConnectionManager.OwnUser))
                    {
                        if (this.HasAcceptedMail == false)
                        {
                            if (statemachine.ConnectionManager.OwnUser.HasIncommingTransferChannel == false)
                            {
                                if (statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty == false)
                                {
                                    this.idlebusytime.Stop();
                                    this.idlebusytime.Start();
                                }
                                else
                                {
                                    this.Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, String.Empty);
                                }
                            }
                        }
                        else
                        {
                            this.idlebusytime.Stop();
                            this.Onswitchuserstateprovider_StateChanged(CurrentMailState(), string.Empty);
                        }
                    }
                    else
                    {
                        // The user is on a link, on an outgoing transfer or holding channels, so
                        // any pending Idle is cancelled; the state becomes Busy if mail is
                        // accepted and Idle otherwise.
                        this.idlebusytime.Stop();
                        this.Onswitchuserstateprovider_StateChanged(CurrentMailState(), string.Empty);
                    }
                }
                else
                {
                    // From Idle, Busy is reached when the user's linked channel is a Mail channel,
                    // or in Manual mode when the incoming transfer is a Mail channel; other
                    // channel types leave the state unchanged.
                    if (!IsIdle(statemachine.ConnectionManager.OwnUser))
                    {
                        if (statemachine.ConnectionManager.OwnUser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.Mail)
                        {
                            this.idlebusytime.Stop();
                            this.Onswitchuserstateprovider_StateChanged(CurrentMailState(), string.Empty);
                        }
                    }
                    else
                    {
                        if (statemachine.ConnectionManager.OwnUser.ZapUser.Mode == Zap.UserMode.Manual && statemachine.ConnectionManager.OwnUser.HasIncommingTransferChannel)
                        {
                            if (statemachine.ConnectionManager.OwnUser.IncommingTransferChannel.ZapChannel.ChannelType == Zap.ChannelType.Mail)
                            {
                                this.idlebusytime.Stop();
                                this.Onswitchuserstateprovider_StateChanged(SwitchUserState.Busy, string.Empty);
                            }
                        }
                        else
                        {
                            // For an idle user without a manual-mode incoming transfer, only
                            // accepted mail moves the state to Busy.
                            if (HasAcceptedMail)
                            {
                                this.idlebusytime.Stop();
                                this.Onswitchuserstateprovider_StateChanged(CurrentMailState(), String.Empty);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Idle means no switch link, no outgoing transfer and, if a hold queue exists, no channels
        /// on hold; a user whose hold queue holds 2 channels is not idle.
        /// </summary>
        private bool IsIdle(SwitchUser switchuser)
        {
            if (switchuser.HasSwitchLink == false && switchuser.HasOutgoingTransferChannel == false)
            {
                if (switchuser.HasHoldQueue)
                {
                    return switchuser.SwitchChannelsOnHoldCount == 0;
                }

                return true;
            }

            return false;
        }

        private void Onswitchuserstateprovider_StateChanged(SwitchMailState mailstate, string reason)
        {
            if (switchmailstate != mailstate)
            {
                switchmailstate = mailstate;

                if (_statechanged != null)
                {
                    _statechanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Only a real change raises StateChanged, so repeated SetChatState runs with the same
        /// outcome raise nothing.
        /// </summary>
        private void Onswitchuserstateprovider_StateChanged(SwitchUserState userstate, string reason)
        {
            if (switchuserstate != userstate)
            {
                switchuserstate = userstate;

                if (_statechanged != null)
                {
                    _statechanged(this, EventArgs.Empty);
                }
            }
        }

        private bool HasAcceptedMail
        {
            get
            {
                return statemachine.CallManager.HasAcceptedMail();
            }
        }


        /// <summary>
        /// Accepted mail maps to Busy and no accepted mail maps to Idle; SetChatState uses this
        /// wherever its decision depends on the call manager.
        /// </summary>
        private SwitchUserState CurrentMailState()
        {
            if (this.HasAcceptedMail)
            {
                return SwitchUserState.Busy;
            }
            else
            {
                return SwitchUserState.Idle;
            }
        }
        #endregion
    }
}
