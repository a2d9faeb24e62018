/*
 * Drives call actions for the switch state machine: toggling between an active and a held channel,
 * queueing DTMF, setting notes and caller numbers, and starting and ending callback-listen calls,
 * each through m_client. It also decides which queues, queue links and transfers are shown, maps
 * switch enums to subscription and federated user states, and pushes the federated state when
 * configured. It resolves the phone device handler once and caches it in _currentdevicehandler.
 * Toggle_lasthit guards the toggle so that repeated or overlapping calls are refused;
 * CanResumeToggle must be followed by EndResumeToggle. Null-object implementations of the state
 * machine interfaces give callers usable do-nothing instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Logging;
using Brivevan.Cs.Lib.Data.Queue;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence;
using Zap;
using System.Windows.Interop;
using System.Web;

namespace Brivevan.Cs.Mod.Switch
{
	public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
		#region Core
		/// <summary>
		/// Swaps the active call with the first held one by putting the active channel on hold and
		/// then picking the held one. The whole action sits between CanResumeToggle and
		/// EndResumeToggle, so a second call inside the repeat window, or one made while a toggle
		/// is still running, does nothing.
		/// </summary>
		private void Toggle(SwitchUser switchuser)
        {
            if (CanResumeToggle())
            {
                SwitchChannel switchchannelonhold;

                // Continues only when a held channel comes back for index 0 and the user's linked
                // channel is not SwitchChannel.Empty; otherwise no call action happens, but the
                // repeat window still restarts.
                if (switchuser.SwitchChannelOnHold(0, out switchchannelonhold))
                {
                    SwitchChannel switchchannelonactive = switchuser.SwitchLink.SwitchChannel;

                    if (switchchannelonactive != SwitchChannel.Empty)
                    {
                        AppendActionState(StateAction.ToggleHold);

                        Log.LogOkLowLevel(logId, String.Format("Toggle begin user: {0}", switchuser), null);

                        // Stores the caller number of the channel about to be held on the user
                        // before the hold is issued.
                        switchuser.NextResumeNumber = switchchannelonactive.ZapCallerNumber;
                        ActionHold(switchchannelonactive);

                        // Blocks the calling thread for 200 ms between the hold and the pick, so
                        // the two client actions are not sent back to back.
                        System.Threading.Thread.Sleep(200);

                        ActionPick(switchuser, switchchannelonhold, true);
                    }
                }

                // Reached on every path that passed CanResumeToggle, including when nothing was
                // swapped, so Toggle_lasthit always leaves its in-progress value here.
                EndResumeToggle();
            }
        }

        /// <summary>
        /// Sends DTMF digits only when the own user has a switch link, a device handler can be
        /// resolved and at least one of its calls is Connected. The send is queued on
        /// singleDtmfConstruct and happens at most once, because the loop breaks on the first
        /// connected call. The closure reads OwnUser.SwitchLink when the callback runs, not when it
        /// is queued.
        /// </summary>
        private void SendDtmf(string digits)
        {
            Log.LogOkLowLevel(logId, String.Format("SendDtmf: In the SendDtmf: {0}", digits));
            if (OwnUser.HasSwitchLink)
            {
                Log.LogOkLowLevel(logId, String.Format("SendDtmf: In the HasSwitchLink SendDtmf: {0}", digits));
                Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler targethandler;
                if (SolveActiveTargetDeviceHandler(out targethandler))
                {
                    Log.LogOkLowLevel(logId, String.Format("SendDtmf: In the SolveActiveTargetDeviceHandler ({1}) with {2} calls SendDtmf: {0}", digits, targethandler.PhonePrefix, targethandler.Calls));


                    foreach (Brivevan.Cs.Lib.Data.Device.DeviceCall call in targethandler.Calls)
                    {
                        if (call.State == Brivevan.Cs.Lib.Data.Device.DeviceState.Connected)
                        {
                            // Digits go to the own user's linked switch channel tag, not to the
                            // device call found above; the device call is used only to confirm
                            // that a connected call exists.
                            singleDtmfConstruct.QueueCallback(() =>
                            {
                                m_client.SendDtmf(OwnUser.SwitchLink.SwitchChannel.ZapZyTag, digits);
                            });
                            Log.LogOkLowLevel(logId, String.Format("SendDtmf: {0}", digits));
                            break;
                        }
                    }
                }
            }
        }

        private void SetNote(SwitchChannel switchchannel, string newnote)
        {
            // The client's response code is only logged and is not checked, so a failed note
            // update is not reported back to the caller.
            int response = m_client.SetNote(switchchannel.ZapZyTag, newnote);

            Log.LogOkMiddleLevel(logId, String.Format("SetNote ({0}): {1} ({2})", switchchannel.ZapZyTag, newnote, response), null);
        }

        private void SetCallerNumber(SwitchChannel switchchannel, string extension)
        {
            // As with SetNote, the response is logged and otherwise ignored.
            int response = m_client.SetCallerNumber(switchchannel.ZapZyTag, extension);

            Log.LogOkLowLevel(logId, String.Format("SetCallerNumber {0} {1} ({2})", switchchannel.ZapZyTag, extension, response), null);
        }

        /// <summary>
        /// Starts a callback-listen call for a queued callback channel. It does nothing while a
        /// non-callback incoming transfer is in progress. Otherwise it acts only for a non-empty
        /// user with no outgoing transfer, no switch link and nothing to resume. It accepts the
        /// channel, lets OnBeforeDial cancel, lets the user's BeforeSwitchChannel handlers fill in
        /// caller number and display name, then asks the client to call the user's trunk.
        /// </summary>
        private void CallbackListen(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            // There is a transfer channel going on and that transfer channel is a not a callback listen, so ignore this toggle.
            if (switchuser.HasIncommingTransferChannel && switchuser.IncommingTransferChannel.IsCallback != true)
            {
                return; // ignore transfers.
            }
            else if ((switchuser.IsEmpty == false
                && switchuser.HasOutgoingTransferChannel == false
                && switchuser.HasSwitchLink == false)
                && (switchuser.CanResume == false))
            {
                CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted); // We have to accept the channel, since it's from an internal queue call.


                // The outer condition required HasSwitchLink to be false, so this hold runs only
                // if a link appeared after that check.
                if (switchuser.HasSwitchLink)
                {
                    Hold(switchuser); // If we already have a channel (in this case, a lync call) we have to put it on hold (we have no other choice. )
                }

                DestinationEventArgs Destinationargs = new DestinationEventArgs(new Destination(this, switchuser.ZapUser.Destination), false);
                // A cancel here returns after CallbackAccept has already run, so the channel stays
                // accepted even though nothing is dialed.
                OnBeforeDial(Destinationargs);

                if (Destinationargs.Cancel)
                    return; // Meh, canceled

                // Find out the callerid from the queue that we are going to. 
                BeforeSwitchChannelEventArgs beforeSwitchChannelargs = BeforeSwitchChannelEventArgs.FromExtension(switchchannel.LastQueue.QueueNumber, Config.CheckCallerNumberPick, SwitchChannelCallDirection.Outgoing);
                switchuser.OnBeforeSwitchChannel(beforeSwitchChannelargs);

                AppendActionState(StateAction.CallbackListen);
                // The next-incoming-channel marker is set before the client call, so it is in
                // place by the time the resulting channel shows up.
                SetNextIncomingChannel("Outbound");

                // The target extension comes from the channel's queue handler, converted to a
                // voice type and then to an extension; the original channel's tag is passed so the
                // new call can be tied to it.
                int response = m_client.CallbackListen(switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)), beforeSwitchChannelargs.CallerNumber, beforeSwitchChannelargs.DisplayName, switchchannel.ZapZyTag);
                Log.LogOkLowLevel(logId, String.Format("CallbackListen ZapZyTag = {0}, ZapCallbackZyTag = {1}, (response =  {2})", switchchannel.ZapZyTag, switchchannel.ZapCallbackZyTag, response), null);
            }
        }

        /// <summary>
        /// Ends a callback-listen call by hanging up the first of the own user's
        /// callback-listen-result channels that has a callback tag and is not outgoing. Only one
        /// channel is hung up per call. If none matches, including when the filtered set is empty,
        /// an error is logged.
        /// </summary>
        private void CallbackListenEnd()
        {
            // ToArray takes a snapshot, so changes to SwitchChannels during the hangup don't
            // affect the loop.
            SwitchChannel[] switchchannelognoingcallbacks = SwitchChannels.Where(e => (e.Owner.IsOwnUser == true && e.IsCallbackListenResult == true)).ToArray();

            for (int i = 0; i < switchchannelognoingcallbacks.Length; i++)
            {
                if (string.IsNullOrEmpty(switchchannelognoingcallbacks[i].ZapCallbackZyTag) == false && switchchannelognoingcallbacks[i].ZapChannel.IsOutgoing == false)
                {
                    SwitchChannel newap = switchchannelognoingcallbacks[i];

                    int response = m_client.Hangup(newap.ZapZyTag);
                    Log.LogOkLowLevel(logId, String.Format("CallbackListenEnd ZapZyTag = {0}, ZapCallbackZyTag = {1}, (response =  {2})", newap.ZapZyTag, newap.ZapCallbackZyTag, response), null);

                    return; // We only attempt to close one outgoing call.
                }
            }
            Log.LogErrorMiddleLevel(logId, String.Format("CallbackListenEnd, no listen channel"), null);
        }

        /// <summary>
        /// Park and hold queues are never shown; any other queue is shown only while the own user
        /// subscribes to it.
        /// </summary>
        private bool VisualizeQueue(SwitchQueue switchqueue)
        {
            // No park for you
            if (switchqueue.IsParkQueue)
                return false;

            if (switchqueue.IsHoldQueue)
                return false;

            return OwnUser.IsSubscribing(switchqueue);
        }

        /// <summary>
        /// Decides whether a queue link is shown, and the order of the checks matters. Callbacks
        /// are hidden unless this client is a contact-center agent or a service center. Park and
        /// hold queues are hidden. The own user's channels are hidden while processing and shown
        /// when not offering. Channels whose owner is not active are shown if the queue is
        /// subscribed. Everything else, such as another user's active channel, is hidden.
        /// </summary>
        private bool VisualizeQueueLink(SwitchChannelQueueLink link)
        {
            if (link.SwitchChannel.IsCallback)
            {
                if (IsContactcenterAgent == false && IsServiceCenter == false)
                    return false; // We don't want to visualize callbacks if we are just normal agent/user.
            }
            if (link.SwitchQueue.IsParkQueue)
                return false;

            if (link.SwitchQueue.IsHoldQueue)
                return false;


            // Runs before the "show own work" check, so an own channel that is processing stays
            // hidden even when it isn't offering.
            if (link.SwitchChannel.Owner.IsOwnUser && link.SwitchChannel.ZapChannel.IsProcessing)
                return false;

            // Show stuff you're doing yo'self.
            if (link.SwitchChannel.Owner.IsOwnUser && !link.SwitchChannel.IsOffering)
                return true;

            // Other agents are doing something, if we are subscribing to this queue, display.
            if (link.SwitchChannel.OwnerStatus != SwitchChannelOwnerStatus.OwnerActive)
                return OwnUser.IsSubscribing(link.SwitchQueue);

            // No display at all
            return false;
        }

        /// <summary>
        /// A channel owned by another user is visible only while that owner is not active; channels
        /// owned by the own user, or with no owner, are always visible.
        /// </summary>
        private bool VisualizeQueueChannel(SwitchChannel switchchannel)
        {
            if (switchchannel.Owner.Equals(this.OwnUser) == false && switchchannel.HasOwner == true)
            {
                // Oh noes, somebody else is in this funnel
                return (switchchannel.Owner.IsActive == false);
            }

            return true;
        }

        /// <summary>
        /// Decides whether a transfer is shown in the own user's transfer view. Only own channels
        /// qualify. A channel whose last history entry is BridgeSuccess is shown. With a
        /// TransferTrying event, park transfers are always shown, and other transfers are shown
        /// unless they are the own user's incoming transfer or target the own user. Anything else
        /// is hidden.
        /// </summary>
        private bool VisualizeInTransfer(SwitchChannel switchchannel)
        {
            if (!switchchannel.Owner.IsOwnUser)
                return false;

            if (switchchannel.LastHistoryIs<SwitchChannelEvent.BridgeSuccess>())
                return true;

            SwitchChannelEvent.TransferTrying transferevent;

            if (switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transferevent))
            {
                // Transfer to park is automatically visualized.
                if (transferevent.TransferType == TransferType.Park)
                    return true;

                // Filter out transfers you're doing yo'self.
                if (OwnUser.HasIncommingTransferChannel)
                    return (OwnUser.IncommingTransferChannel != switchchannel);

                // Filter out transfers to yourself
                return !OwnUser.IsDestination(transferevent.Destination);
            }

            return false;
        }

        /// <summary>
        /// Returns true when a channel should leave the transfer view: when it no longer exists,
        /// when it is the own user's linked channel, when its transfer result has no duration
        /// timestamp, when its last unfiltered queue is a park queue, or more than 10 seconds after
        /// the result time. For example, a result stamped 11 seconds ago gives 11 &gt; 10, so it is
        /// removed; one stamped 4 seconds ago stays. An existing channel with no transfer result is
        /// kept.
        /// </summary>
        private bool RemoveFromTransferVisualization(SwitchChannel switchchannel)
        {
            if (SwitchChannelExists(switchchannel))
            {
                if (OwnUser.SwitchLink.SwitchChannel == switchchannel)
                    return true;

                if (switchchannel.HasTransferResult())
                {
                    DateTime result;
                    if (!switchchannel.CallDurationTransferResult(out result))
                    {
                        return true;
                    }
                    else
                    {
                        if (switchchannel.LastQueueUnfiltered.IsParkQueue) // The transfer destination should decide what clears the visualization.
                            return true;

                        return (DateTime.Now - result).TotalSeconds > 10;
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks for a 10-second cleanup pass when any channel's last history is TransferFailed,
        /// TransferSuccess or Enqueued, which matches the 10-second removal rule in
        /// RemoveFromTransferVisualization. An empty or quiet sequence gives TimeSpan.Zero.
        /// </summary>
        private TimeSpan TransferVisualizationCleanupInterval(IEnumerable<SwitchChannel> switchchannels)
        {
            foreach (SwitchChannel a in switchchannels)
            {
                if (a.LastHistoryIs<SwitchChannelEvent.TransferFailed>() || a.LastHistoryIs<SwitchChannelEvent.TransferSuccess>() || a.LastHistoryIs<SwitchChannelEvent.Enqueued>())
                {
                    return new TimeSpan(0, 0, 10);
                }
            }

            return TimeSpan.Zero;
        }

        /// <summary>
        /// Returns only the found flag from GetSwitchChannelDialing and discards the channel.
        /// </summary>
        private bool IsDialing(SwitchUser switchuser)
        {
            SwitchChannel switchchannel;
            return GetSwitchChannelDialing(switchuser, out switchchannel);
        }
        /// <summary>
        /// Maps a queue subscription role to a subscription type; any value not listed falls back
        /// to Primary.
        /// </summary>
        private SubscriptionType Transform(QueueSubscriptionRole role)
        {
            switch (role)
            {
                case QueueSubscriptionRole.Backup:
                    return SubscriptionType.Backup;
                case QueueSubscriptionRole.Primary:
                    return SubscriptionType.Primary;
                case QueueSubscriptionRole.Secondary:
                    return SubscriptionType.Secondary;
            }

            return SubscriptionType.Primary;
        }

        /// <summary>
        /// Inverse of the mapping above; any value not listed also falls back to Primary.
        /// </summary>
        private QueueSubscriptionRole Transform(SubscriptionType type)
        {
            switch (type)
            {
                case SubscriptionType.Backup:
                    return QueueSubscriptionRole.Backup;
                case SubscriptionType.Primary:
                    return QueueSubscriptionRole.Primary;
                case SubscriptionType.Secondary:
                    return QueueSubscriptionRole.Secondary;
            }

            return QueueSubscriptionRole.Primary;
        }
        /// <summary>
        /// Maps switch user states to federated user states; SwitchUserState.Unknown and any
        /// unlisted value become UserState.Unknown.
        /// </summary>
        private UserState Transform(SwitchUserState state)
        {
            switch (state)
            {
                case SwitchUserState.Active:
                    return UserState.OnPhone;
                case SwitchUserState.Busy:
                    return UserState.NotAcceptingCalls;
                case SwitchUserState.Idle:
                    return UserState.LoggedIn;
                case SwitchUserState.Unavailable:
                    return UserState.LoggedOut;
                case SwitchUserState.Wrapup:
                    return UserState.AfterCallWork;
            }

            return UserState.Unknown;
        }

        #endregion

        /// <summary>
        /// Pushes the user state to the federated presence when Config enables it; a null Config
        /// counts as disabled through the null-conditional check. lastFedaratedState is updated
        /// only when the client returns 0, so a failed clear is tried again on the next call. When
        /// the feature is disabled, Unknown is sent once to clear any earlier state, and after that
        /// nothing is sent.
        /// </summary>
        protected void SetFedaratedState(SwitchUserState state)
        {
            if (Config?.FedarateAgentStateToLync == true)
            {
                int result = m_client.SetFederatedState(Transform(state));

                Log.LogOkLowLevel(logId, String.Format("Set Fedarated state to {0}, response = {1}", state, result));

                if (result == 0)
                    lastFedaratedState = state;
            }
            else if (lastFedaratedState != SwitchUserState.Unknown)
            {
                int result = m_client.SetFederatedState(Transform(SwitchUserState.Unknown));
                Log.LogOkLowLevel(logId, String.Format("Set Fedarated state to Unknown as the setting to fedarate state to lync is disabled, response = {0}", result));

                if (result == 0)
                    lastFedaratedState = SwitchUserState.Unknown;
            }
        }

        /// <summary>
        /// Shared null-object queue manager. Every query returns a new empty array, zero, false
        /// with an Empty out value, or null. Every mutator does nothing, and no event is ever
        /// raised.
        /// </summary>
        public static readonly IQueueManager EmptyQueueManager = new EmptyQueueManagerWrapper();
		private class EmptyQueueManagerWrapper : IQueueManager
		{
			public IStateMachine StateMachine
			{
				// Reads StateMachine.Empty on each access instead of storing it, so this getter
				// doesn't depend on the order in which the static fields are initialized.
				get { return Switch.StateMachine.Empty; }
			}

			#region Public Events

			/// <summary>
			/// Declared to satisfy IQueueManager; nothing in this class raises these events, so
			/// subscribers are never called.
			/// </summary>
			public event EventHandler SwitchUsersChanged;
			public event EventHandler SwitchQueuesChanged;
			public event EventHandler SwitchChannelsChanged;
			public event EventHandler SwitchChannelUserLinksChanged;
			public event EventHandler SwitchChannelQueueLinksChanged;
			public event EventHandler SwitchChannelTransfersChanged;
			public event EventHandler VisualizedQueueLinksChanged;
			public event SwitchChannelEventHandler SwitchChannelAdded;
			public event SwitchChannelEventHandler SwitchChannelRemoved;
			public event SwitchQueueEventHandler SwitchQueueCreated;
			public event SwitchQueueEventHandler SwitchQueueChannelsChanged;
			public event SwitchQueueEventHandler SwitchQueueSubscribersChanged;
			public event SwitchQueueEventHandler SwitchQueueUpdated;
			public event SwitchChannelEventHandler SwitchChannelTransferChanged;
			public event SwitchQueueMonitoredChangedEventHandler SwitchQueueMonitoredChanged;

			#endregion

			#region Public Properties

			public SwitchQueue[] SwitchQueues
			{
				get { return new SwitchQueue[] { }; }
			}

			public SwitchUser[] SwitchUsers
			{
				get { return new SwitchUser[] { }; }
			}

			public SwitchChannel[] SwitchChannels
			{
				get { return new SwitchChannel[] { }; }
			}

			public SwitchChannel[] SwitchChannelsInTransfer
			{
				get { return new SwitchChannel[] { }; }
			}

			public SwitchChannelUserLink[] SwitchLinks
			{
				get { return new SwitchChannelUserLink[] { }; }
			}

			public SwitchChannelQueueLink[] QueueLinks
			{
				get { return new SwitchChannelQueueLink[] { }; }
			}

			public SwitchChannelQueueLink[] VisualizedQueueLinks
			{
				get { return new SwitchChannelQueueLink[] { }; }
			}

			#endregion

			#region Public Methods

			public SwitchChannel[] GetSwitchChannels(SwitchQueue switchqueue)
			{
				return new SwitchChannel[] { };
			}

			public SwitchChannel[] GetSwitchChannels(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
			{
				return new SwitchChannel[] { };
			}

			public int GetSwitchChannelsCount(SwitchQueue switchqueue)
			{
				return 0;
			}

			public int GetSwitchChannelsCount(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
			{
				return 0;
			}

            /// <summary>
            /// A SwitchQueueUserSubscription array is returned as the interface array type through
            /// array covariance.
            /// </summary>
            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptions(SwitchQueue switchqueue)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsCount(SwitchQueue switchqueue)
			{
				return 0;
			}

            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptions(SwitchUser switchuser)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsCount(SwitchUser switchuser)
			{
				return 0;
			}

			/// <summary>
			/// Unlike the other lookups here, this returns null rather than an Empty sentinel, so
			/// callers must check for null.
			/// </summary>
			public ISwitchQueueUserClientSubscription GetSpecificQueueUserSubscription(SwitchUser switchuser, SwitchQueue switchqueue)
			{
				return null;
			}

            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptionsWithBackupReady(SwitchQueue switchqueue)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsWithBackupReadyCount(SwitchQueue switchqueue)
			{
				return 0;
			}

            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptionsBackupReadyOnly(SwitchQueue switchqueue)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsBackupReadyOnlyCount(SwitchQueue switchqueue)
			{
				return 0;
			}

            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptionsWithBackupReady(SwitchUser switchuser)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsWithBackupReadyCount(SwitchUser switchuser)
			{
				return 0;
			}

            public ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptionsBackupReadyOnly(SwitchUser switchuser)
			{
				return new SwitchQueueUserSubscription[] { };
			}

			public int GetQueueUserSubscriptionsBackupReadyOnlyCount(SwitchUser switchuser)
			{
				return 0;
			}


			#endregion

			#region Public Properties

			public int SwitchQueuesCount
			{
				get { return 0; }
			}

			public int SwitchUsersCount
			{
				get { return 0; }
			}

			public int SwitchChannelsCount
			{
				get { return 0; }
			}

			public int SwitchLinksCount
			{
				get { return 0; }
			}

			/// <summary>
			/// Always reports false, and the setter ignores any value assigned.
			/// </summary>
			public bool InStandByMode
			{
				get
				{
					return false;
				}
				set
				{
					
				}
			}

			public void UpdateQueueSubscriptions()
			{
				
			}

			public void SetListenGreeting(bool listenGreeting)
			{
				
			}

			#endregion


			#region Public Methods

			public bool SwitchChannelExists(SwitchChannel switchchannel)
			{
				return false;
			}
			/// <summary>
			/// The lookup methods set the out value to the matching Empty sentinel and return
			/// false, so callers using the bool result never receive null.
			/// </summary>
			public bool GetSwitchQueue(string queuename, out SwitchQueue switchqueue)
			{
				switchqueue = SwitchQueue.Empty;
				return false;
			}

			public bool GetSwitchUser(int zapId, out SwitchUser switchuser)
			{
				switchuser = SwitchUser.Empty;
				return false;
			}

			public bool GetSwitchUser(string username, out SwitchUser switchuser)
			{
				switchuser = SwitchUser.Empty;
				return false;
			}

			public bool GetSwitchUser(string trunk, string extension, QueueHandler queuehandler, out SwitchUser switchuser)
			{
				switchuser = SwitchUser.Empty;
				return false;
			}

			public bool GetSwitchChannel(string zytag, out SwitchChannel switchchannel)
			{
				switchchannel = SwitchChannel.Empty;
				return false;
			}

			public bool GetSwitchChannelUserLink(string zytag, out SwitchChannelUserLink switchlink)
			{
				switchlink = SwitchChannelUserLink.Empty;
				return false;
			}

			public bool GetSwitchChannelUserLink(SwitchUser switchuser, out SwitchChannelUserLink switchlink)
			{
				switchlink = SwitchChannelUserLink.Empty;
				return false;
			}
			public bool GetSwitchChannelUserLinkWithoutOwner(SwitchUser switchuser, out SwitchChannelUserLink switchlink)
			{
				switchlink = SwitchChannelUserLink.Empty;
				return false;
			}

			public bool GetSwitchChannelQueueLink(string zytag, out SwitchChannelQueueLink switchlink)
			{
				switchlink = SwitchChannelQueueLink.Empty;
				return false;
			}

			public bool GetSwitchQueueFromNumber(string number, out SwitchQueue queue)
			{
				queue = SwitchQueue.Empty;
				return false;
			}
			public bool IsAccepted(SwitchChannel switchchannel)
			{
				return false;
			}

			public void Subscribe(SwitchQueue switchqueue, QueueSubscriptionRole role, int skill)
			{

			}

            public void MultiSubscribe(IEnumerable<SwitchQueue> switchqueues, IEnumerable<QueueSubscriptionRole> roles, IEnumerable<int> skills)
			{
				
			}

			public void Unsubscribe(SwitchQueue switchqueue)
			{
				
			}

            public void MultiUnsubscribe(IEnumerable<SwitchQueue> switchqueues)
			{
				
			}

			public void SetQueuename(SwitchChannel switchchannel, SwitchQueue switchqueue)
			{
				
			}

			public bool VisualizeQueue(SwitchQueue switchqueue)
			{
				return false;
			}

			public bool VisualizeQueueChannel(SwitchChannel switchchannel)
			{
				return false;
			}

			public bool VisualizeQueueLink(SwitchChannelQueueLink queuelink)
			{
				return false;
			}

			public bool VisualizeInTransfer(SwitchChannel switchchannel)
			{
				return false;
			}

			public bool RemoveFromTransferVisualization(SwitchChannel switchchannel)
			{
				return false;
			}

			public TimeSpan TransferVisualizationCleanupInterval(IEnumerable<SwitchChannel> switchchannels)
			{
				return TimeSpan.Zero;
			}

            
			#endregion


			public event SwitchQueuesEventHandler BeforeSubscribe;
		}


		/// <summary>
		/// Shared do-nothing instances for each interface the state machine exposes;
		/// EmptyStateMachine's accessors return these same objects instead of creating new ones.
		/// </summary>
		public static readonly ICallManager EmptyCallManager = new EmptyCallManagerWrapper();


		public static readonly IConnectionManager EmptyConnectionManager = new EmptyConnectionManagerWrapper();


		public static readonly ICore EmptyCoreManager = new EmptyCore();


		public static readonly IStateMachine Empty = new EmptyStateMachine();


		public static readonly ISwitchUserStateProvider EmptySwitchUserStateProvider = new EmptyUserStateProvider();


		public static readonly Brivevan.Cs.Mod.Operator.IConnectionStatus EmptyConnectionStatus = new EmptyConnectionStatusWrapper();


		/// <summary>
		/// Null-object state machine. Configuration and server-time properties return null, the
		/// sub-manager accessors return the shared Empty instances, flags return false, counts
		/// return 0, the server time difference is zero, and setters and methods ignore their
		/// input.
		/// </summary>
		private class EmptyStateMachine : IStateMachine
		{
			IServerTime IStateMachine.ServerTime
			{
				get { return null; }
			}

			public System.TimeSpan GetServerTimeDif()
			{
				return TimeSpan.FromSeconds(0);
			}

			public ILanguageConfig LanguageConfig
			{
				get { return null; }
			}

			IConfig IStateMachine.Config
			{
				get { return null; }
			}

			public void PickEnableChanged(bool enabled)
			{
			}

			IAudioConfig IStateMachine.AudioConfig
			{
				get { return null; }
			}

			ICore IStateMachine.Core
			{
				get { return EmptyCoreManager; }
			}

			IConnectionManager IStateMachine.ConnectionManager
			{
				get { return EmptyConnectionManager; }
			}

            Brivevan.Cs.Mod.Operator.IConnectionStatus IStateMachine.ConnectionStatus
			{
				get { return EmptyConnectionStatus; }
			}

			ICallManager IStateMachine.CallManager
			{
				get { return EmptyCallManager; }
			}

			IQueueManager IStateMachine.QueueManager
			{
				get { return EmptyQueueManager; }
			}

			ISwitchUserStateProvider IStateMachine.SwitchUserStateProvider
			{
				get { return EmptySwitchUserStateProvider; }
			}

			SwitchUserWorkState IStateMachine.AdminInactiveType
			{
				get { return SwitchUserWorkState.Unknown; }
			}

			bool IStateMachine.IsContactcenterAgent
			{
				get { return false; }
			}

			bool IStateMachine.DisableInactiveDialog
			{
				get { return false; }
				set { }
			}

			bool IStateMachine.DisableLastQueueDialog
			{
				get { return false; }
				set { }
			}

			bool IStateMachine.IsServiceCenter
			{
				get { return false; }
			}

			bool IStateMachine.IsContactCenter
			{
				get { return false; }
			}

			int IStateMachine.MaxChatsOnIdle
			{
				get { return 0; }
			}

			int IStateMachine.MaxChatsOnBusy
			{
				get { return 0; }
			}

            /// <summary>
            /// Declared to satisfy IStateMachine; this class never raises it.
            /// </summary>
            public event EventHandler SwitchUserStateUnavaliableManual;

			bool IStateMachine.WaitingForFreeSeating
			{
				get
				{
					return false;
				}
				set
				{}
			}

			bool IStateMachine.ShowingQueuesDialog
			{
				get
				{
					return false;
				}
				set { }
			}

            public event EventHandler PjsipReRegister;
            public event EventHandler PickEnabled;
            public void UpdateFromQueueChange()
            {

            }

            public void SetUserWorkState(string action)
            {

            }
        } // Empty StateMachine


		/// <summary>
		/// Null-object user state provider: display name and change reason are empty strings, and
		/// every state is Unknown except WorkState, which reports LoggedOff.
		/// </summary>
		private class EmptyUserStateProvider : ISwitchUserStateProvider
		{
			public string DisplayName
			{
				get { return ""; }
			}

			public SwitchUserState State
			{
                get { return SwitchUserState.Unknown; }
			}

			public SwitchUserWorkState WorkState
			{
				get { return SwitchUserWorkState.LoggedOff; }
			}

			public SwitchChatState ChatState
			{
				get { return SwitchChatState.Unknown; }
			}

			public SwitchMailState MailState
			{
				get { return SwitchMailState.Unknown; }
			}

			public SwitchSocialState SocialState
			{
				get { return SwitchSocialState.Unknown; }
			}

			/// <summary>
			/// Never raised by this class.
			/// </summary>
			public event EventHandler StateChanged;

			public string StateChangedReason
			{
				get { return ""; }
			}
		} // Empty EmptyUserStateProvider


        /// <summary>
        /// Turns the configured phone type into the prefix string compared against handler
        /// PhonePrefix values in SolveActiveTargetDeviceHandler. The comparison is exact, so the
        /// capitalised "Internal" must match the handler's prefix character for character. Internal
        /// and Softphone share a prefix. None and any unlisted value give "Unknown", which the
        /// resolver treats as no configured type.
        /// </summary>
        private string ConvertPhoneTypeIdToPhonePrefix(PhoneTypeId phonetypeid)
        {
            switch (phonetypeid)
            {
                case PhoneTypeId.BTBC:
                    return "btbc";
                case PhoneTypeId.BroadWorks:
                    return "bw";
                case PhoneTypeId.CUCM:
                    return "cucm";
                case PhoneTypeId.Internal:
                case PhoneTypeId.Softphone:
                    return "Internal";
                case PhoneTypeId.Lync:
                    return "lync";
                case PhoneTypeId.Mobile:
                    return "mobile";
                case PhoneTypeId.None:
                default:
                    return "Unknown";
            }
        }

		/// <summary>
		/// Finds the device handler for the own phone and caches it in _currentdevicehandler, so
		/// the search runs only while the cache holds an EmptyTargetDeviceHandler. It tries three
		/// passes in order: the prefix of the configured phone type, then the configured
		/// ExtensionPrefix, then a handler matching the own extension or any "Internal" handler.
		/// Within a pass the first match in registration order wins. On failure it logs the
		/// expected and found handlers and returns false, with the out value set to the empty
		/// handler.
		/// </summary>
		private bool SolveActiveTargetDeviceHandler(out Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler)
		{
            if (_currentdevicehandler is EmptyTargetDeviceHandler)
            {
                Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "Potential target device handlers: ");
                for (int i = 0; i < targetdevicehandlers.Count; i++)
                {
                    var d = targetdevicehandlers[i];

                    Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", String.Format("DeviceHandler {0}:{1}", d.PhonePrefix, d.Extension));
                }

                // Solutions:
                string phoneTypeIdPhonePrefix = this.ConvertPhoneTypeIdToPhonePrefix(this.m_config.PhoneTypeId);
                // When the phone type gives "Unknown", the configured-type pass is skipped and
                // matching starts at the prefix pass.
                if (phoneTypeIdPhonePrefix != "Unknown")
                {
                    Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "Trying to find targetdevice based on configuration: " + this.m_config.PhoneTypeId);
                    for (int i = 0; i < targetdevicehandlers.Count; i++)
                    {
                        var d = targetdevicehandlers[i];
                        if (d.PhonePrefix == phoneTypeIdPhonePrefix)
                        {
                            Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "DeviceHandler solved by devicetype: " + phoneTypeIdPhonePrefix + ":" + d.PhonePrefix);
                            _currentdevicehandler = d;
                            handler = _currentdevicehandler;
                            return true;                            
                        }
                    }
                }
                else // As long as you don't have configured the phone type on the server, you will get Unknow
                {  
                    Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "Using old method to find targetdevice since");
                }

                Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "Trying to match: " + m_config.ExtensionPrefix + ":" + m_config.Extension);
                for (int i = 0; i < targetdevicehandlers.Count; i++)
                {
                    var d = targetdevicehandlers[i];
                    if (d.PhonePrefix == m_config.ExtensionPrefix)
                    {
                        Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "DeviceHandler solved by prefix: " + d.PhonePrefix + ":" + d.Extension);
                        _currentdevicehandler = d;
                        handler = _currentdevicehandler;
                        return true;
                    }
                }

                for (int i = 0; i < targetdevicehandlers.Count; i++)
                {
                    var d = targetdevicehandlers[i];
                    // An "Internal" handler matches here whatever its extension, so it acts as the
                    // last fallback before failure.
                    if (OwnUser.ZapUser.Destination.Extension.Equals(d.Extension) || d.PhonePrefix == "Internal")
                    {
                        Log.LogOkTopLevel("Switch/Statemachine/TargetDeviceHandler", "DeviceHandler solved by extension: " + d.PhonePrefix + ":" + d.Extension);
                        _currentdevicehandler = d;
                        handler = _currentdevicehandler;
                        return true;
                    }
                }


            }
			// Reached on a cache hit or after every pass failed; in both cases the result depends
			// only on whether the cached handler is the empty one.
			handler= _currentdevicehandler;

			if (handler is EmptyTargetDeviceHandler)
			{
				// Log the failure
				Log.LogErrorMiddleLevel("Switch/Statemachine/TargetDeviceHandler", "DeviceHandler not solved");

				StringBuilder s = new StringBuilder();

				s.AppendLine("Expected: " + m_config.ExtensionPrefix + " / " + OwnUser.ZapUser.Destination.Extension);
				s.AppendLine("Found: ");

                foreach (Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler d in targetdevicehandlers)
				{
					s.AppendLine(d.PhonePrefix + " / " + d.Extension);
				}

				Log.LogErrorMiddleLevel("Switch/Statemachine/TargetDeviceHandler", s.ToString());

				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the cached handler without trying to resolve one; the result is true when it is
		/// not an EmptyTargetDeviceHandler.
		/// </summary>
		private bool CurrentActiveTargetDeviceHandler(out Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler)
		{
			handler = _currentdevicehandler;

			return !((handler as EmptyTargetDeviceHandler) != null);
		}


        /// <summary>
        /// Appends a handler to the list; list order sets its priority within each resolution pass.
        /// The cache is not touched, so after a handler has been resolved, a newly registered one
        /// is used only if _currentdevicehandler goes back to an EmptyTargetDeviceHandler.
        /// </summary>
        void RegisterTargetDevice(Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler)
        {
            Log.LogOkMiddleLevel("Switch/Statemachine/TargetDeviceHandler", String.Format("Devicehandler registered: {0}/{1}", handler.SipTrunk, handler.Extension));

            targetdevicehandlers.Add(handler);
        }

		/// <summary>
		/// Before a switch channel is created, passes the resolved device handler to the event args
		/// through BeginHandle. If no handler resolves, the args are left untouched and only a
		/// warning is logged.
		/// </summary>
		void OwnUser_BeforeSwitchChannel(object sender, Brivevan.Cs.Mod.Switch.BeforeSwitchChannelEventArgs e)
		{
			ITargetDeviceHandler handler;

			if (SolveActiveTargetDeviceHandler(out handler))
			{
                e.BeginHandle(handler);
			}
            else
            {
                Log.LogWarningLowLevel("Switch/Statemachine/TargetDeviceHandler", "Couldn't solve target device handler (Could not figure out which phone to use)");
            }
		}

		#region Double click bug
		/// <summary>
		/// Opens a toggle only if the repeat window since the last EndResumeToggle has passed. It
		/// then sets Toggle_lasthit to DateTime.MaxValue to mark a toggle in progress. While that
		/// value is set, DateTime.Now - Toggle_lasthit is a large negative span, below any
		/// non-negative Toggle_allowedrepeat, so overlapping calls are refused until
		/// EndResumeToggle runs.
		/// </summary>
		bool CanResumeToggle()
		{
			using (ZyLock.Lock(Toggle_lock, "-"))
			{
				if (DateTime.Now - Toggle_lasthit < Toggle_allowedrepeat)
				{
					return false;
				}
			}

			Toggle_lasthit = DateTime.MaxValue;

			return true;
		}

		/// <summary>
		/// Stamps the current time, which replaces the in-progress marker and starts the repeat
		/// window for the next toggle.
		/// </summary>
		void EndResumeToggle()
		{
			Toggle_lasthit = DateTime.Now;
		}
		#endregion




		private static string EmptyUserId = string.Empty;

		/// <summary>
		/// Log category used by this class's own entries; the device handler code logs under its
		/// own literal category instead.
		/// </summary>
		private static string logId = "Switch/StateMachine";
     }
}
