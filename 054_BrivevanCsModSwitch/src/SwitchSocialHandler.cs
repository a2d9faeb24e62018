/*
 * Derives a Busy or Idle switch user state from the own user's link, transfer and hold status and
 * from the call manager's HasAcceptedSocial. It reports that state as a provider registered with
 * the connection manager at construction. Six events all call SetSocialState, which recomputes the
 * state. StateChanged is raised only when the stored value differs. Leaving Busy while a channel
 * is still offered is delayed by a 1.5-second one-shot timer whose expiry sets Idle.
 */
namespace Brivevan.Cs.Mod.Switch
{
    using System;
    using System.Timers;

    using Brivevan.Cs.Lib.Data;

    public class SwitchSocialHandler : ISwitchUserStateProvider
    {
        private IStateMachine statemachine;
        private string statechangedreason = "";
        /// <summary>
        /// Fires once per Start, 1500 ms later, because the constructor sets AutoReset to false.
        /// </summary>
        private Timer idlebusytime = new Timer(1500);
        SwitchUserState switchuserstate = SwitchUserState.Idle;
        SwitchSocialState switchsocialstate = SwitchSocialState.Enabled;

        public SwitchSocialHandler(IStateMachine statemachine)
        {
            this.statemachine = statemachine;
            this.statemachine.ConnectionManager.RegisterSwitchUserStateProvider(this);

            statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged +=
                new EventHandler(OwnUserProxy_SwitchTransfersChanged);
            statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged +=
                new EventHandler(OwnUser_SwitchLinkChanged);
            statemachine.ConnectionManager.OwnUserProxy.SwitchUserUpdated +=
                new EventHandler(OwnUserProxy_SwitchUserUpdated);
            statemachine.CallManager.HasAcceptedCallBackChanged += new EventHandler(CallManager_HasAcceptedCallBackChanged);
            statemachine.CallManager.CallReasonsUpdated += new EventHandler(CallManager_CallReasonsUpdated);
            statemachine.CallManager.HasAcceptedSocialChanged += new SocialEventHandler(CallManager_HasAcceptedSocialChanged);
            idlebusytime.AutoReset = false;
            idlebusytime.Elapsed += new ElapsedEventHandler(idlebusytime_Elapsed);
        }

        void CallManager_HasAcceptedSocialChanged(object sender, SocialEventArgs e)
        {
            SetSocialState();
        }

        void CallManager_CallReasonsUpdated(object sender, EventArgs e)
        {
            SetSocialState();
        }

        void CallManager_HasAcceptedCallBackChanged(object sender, EventArgs e)
        {
            SetSocialState();
        }

        void OwnUserProxy_SwitchUserUpdated(object sender, EventArgs e)
        {
            SetSocialState();
        }

        void idlebusytime_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Sets Idle and raises StateChanged even when the state is already Idle, unlike the
            // change-only helpers below.
            switchuserstate = SwitchUserState.Idle;
            if (_statechanged != null)
            {
                _statechanged(this, EventArgs.Empty);
            }
        }

        void OwnUser_SwitchLinkChanged(object sender, EventArgs e)
        {
            SetSocialState();
        }

        void OwnUserProxy_SwitchTransfersChanged(object sender, EventArgs e)
        {
            SetSocialState();
        }

        #region ISwitchUserStateProvider Members

        string ISwitchUserStateProvider.DisplayName
        {
            get { return "SwitchSocialHandler"; }
        }

        SwitchUserState ISwitchUserStateProvider.State
        {
            get { return SwitchUserState; }
        }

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
            get { return SwitchMailState.Unknown; }
        }

        SwitchSocialState ISwitchUserStateProvider.SocialState
        {
            get { return SwitchSocialState; }
        }

        private event EventHandler _statechanged;
        event EventHandler ISwitchUserStateProvider.StateChanged
        {
            add { _statechanged += value; }
            remove { _statechanged -= value; }
        }

        string ISwitchUserStateProvider.StateChangedReason
        {
            get { return statechangedreason; }
        }

        #endregion

        private SwitchUserState SwitchUserState
        {
            get{return switchuserstate;}
        }

        private SwitchSocialState SwitchSocialState
        {
            get { return switchsocialstate; }
        }

        private void SetSocialState()
        {
            // A disabled social state or an empty own user forces Idle at once, without stopping a
            // running timer.
            if (statemachine.ConnectionManager.OwnUser.SocialState == SwitchSocialState.Disabled)
            {
                Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, String.Empty);
            }
            else if (statemachine.ConnectionManager.OwnUser.IsEmpty)
            {
                Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
            }
            else if (this.SwitchUserState == SwitchUserState.Busy)
            {
                // While Busy, the state returns to Idle only when the user is idle on the switch,
                // HasAcceptedSocial is false and there is no incoming transfer. If a channel is
                // still offered, that return happens through the timer.
                if (IsIdle(statemachine.ConnectionManager.OwnUser) && !this.HasAcceptedSocial)
                {
                    if (!statemachine.ConnectionManager.OwnUser.HasIncommingTransferChannel)
                    {
                        if (!statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty)
                        {
                            // Stop followed by Start restarts the full 1.5 seconds, so each new
                            // event while a channel is offered postpones Idle.
                            idlebusytime.Stop();
                            idlebusytime.Start();
                        }
                        else
                        {
                            Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, String.Empty);
                        }
                    }
                }
                else
                {
                    // The user is not idle on the switch or HasAcceptedSocial is true. Any delayed
                    // Idle is cancelled, and the state becomes Busy only if HasAcceptedSocial is
                    // true.
                    idlebusytime.Stop();
                    Onswitchuserstateprovider_StateChanged(this.CurrentSocialState(), String.Empty);
                }
            }
            else
            {
                // While Idle, the state is re-evaluated only for a ringdown link channel, a
                // ringdown incoming transfer while enqueued in, or HasAcceptedSocial being true.
                // For example, a non-idle user whose link channel is Ringdown becomes Busy only if
                // HasAcceptedSocial is true.
                if (!IsIdle(statemachine.ConnectionManager.OwnUser))
                {
                    if (statemachine.ConnectionManager.OwnUser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.Ringdown)
                    {
                        idlebusytime.Stop();
                        Onswitchuserstateprovider_StateChanged(this.CurrentSocialState(), String.Empty);
                    }
                }
                else if (statemachine.ConnectionManager.OwnUser.ZapUser.Mode == Zap.UserMode.EnqueuedIn &&
                statemachine.ConnectionManager.OwnUser.HasIncommingTransferChannel)
                {
                    if (statemachine.ConnectionManager.OwnUser.IncommingTransferChannel.ZapChannel.ChannelType ==
                        Zap.ChannelType.Ringdown)
                    {
                        idlebusytime.Stop();
                        Onswitchuserstateprovider_StateChanged(this.CurrentSocialState(), String.Empty);
                    }
                }
                else if (this.HasAcceptedSocial)
                {
                    idlebusytime.Stop();
                    Onswitchuserstateprovider_StateChanged(this.CurrentSocialState(), String.Empty);
                }
            }
        }

        /// <summary>
        /// Idle means no switch link, no outgoing transfer and no calls on hold. A user without a
        /// hold queue counts as having none on hold.
        /// </summary>
        private bool IsIdle(SwitchUser switchuser)
        {
            return
                !switchuser.HasSwitchLink &&
                !switchuser.HasOutgoingTransferChannel &&
                (!switchuser.HasHoldQueue || switchuser.SwitchChannelsOnHoldCount == 0);
        }

        /// <summary>
        /// Updates the social state and raises StateChanged only when the value differs; reason is
        /// not used.
        /// </summary>
        private void Onswitchuserstateprovider_StateChanged(SwitchSocialState socialstate, string reason)
        {
            if (switchsocialstate != socialstate)
            {
                switchsocialstate = socialstate;
                if (_statechanged != null)
                {
                    _statechanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Applies the same change-only rule to the user state, so setting Idle twice raises the
        /// event once.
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

        private bool HasAcceptedSocial
        {
            // Queried from the call manager on each read rather than cached.
            get { return statemachine.CallManager.HasAcceptedSocial(); }
        }

        private SwitchUserState CurrentSocialState()
        {
            return HasAcceptedSocial ? SwitchUserState.Busy : SwitchUserState.Idle;
        }
    }
}
