/*
 * Call-control actions of the state machine. Each method carries an EventTarget attribute that
 * ties it to a StateAction and, where present, to StateActionDesc reasons the action may be
 * unavailable. The methods check guards such as CanEnd, CanHold or CanResumeToggle and then drive
 * the switch through m_client. Typical calls are SetReceiver, Enqueue, Transfer, Bridge, Hangup
 * and the Refuse calls, and each result code is logged. Most actions record themselves with
 * AppendActionState before contacting the switch. The fields lastend, lastzapuserId and lastpick
 * hold timing state across calls so that repeated End and Pick requests within a short window are
 * dropped.
 */
namespace Brivevan.Cs.Mod.Switch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using Brivevan.Cs.Lib;
    using Brivevan.Cs.Lib.Controller;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Data.Device;

    using Brivevan.Cs.Mod.ID;
    using Brivevan.Cs.Mod.Operator;

    /// <summary>
    /// The state machine.
    /// </summary>
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        /// <summary>
        /// Trigger that connection is going to end.<para/>
        /// Checks CanEnd to evaluate if the connection should be ended.
        /// </summary>
        /// <param name="switchuser">The switchuser being the source or destination of the message.</param>
        /// <!-- copydoc-r Brivevan.Cs.Mod.Switch.InterfaceCallManager.StaEnd(ISwitchUser) -->
        [EventTarget(
            StateAction.End, typeof(SwitchUser), StateActionDesc.None)]
        private void End(SwitchUser switchuser)
        {
            // Suppresses a repeated end for the same user within 3000 ms. For example, an end for
            // ZapUserID 7 at 0 s followed by another for user 7 at 1.2 s returns here, while an
            // end for user 8 at 1.2 s goes ahead. The timestamp is only refreshed when CanEnd
            // succeeds, so rejected attempts do not extend the window.
            if (DateTime.Now - this.lastend < TimeSpan.FromMilliseconds(3000) && this.lastzapuserId == switchuser.ZapUserID)
            {
                return;
            }
            // When CanEnd is false nothing is hung up and the else branch logs a warning.
            if (this.CanEnd(switchuser))
            {
                // Records the time and user before hanging up, so that the debounce check above
                // sees this end even if the hangup calls are slow.
                this.lastend = DateTime.Now;
                this.lastzapuserId = switchuser.ZapUserID;

                // Order is important: End sip trunk as fast as possible
                if (switchuser.HasSwitchLink)
                {
                    // Only the first matching channel is ended, in the priority order switch link,
                    // outgoing transfer, ownerless switch link, spy channel. A user with both a
                    // switch link and a spy channel only gets the switch link hung up by this
                    // call.
                    this.End(switchuser.SwitchLink.SwitchChannel);
                }
                else if (switchuser.HasOutgoingTransferChannel)
                {
                    this.End(switchuser.OutgoingTransferChannel);
                }
                else if (switchuser.HasSwitchLinkWithoutOwner)
                {
                    this.End(switchuser.SwitchLinkWithoutOwner.SwitchChannel);
                }
                else if (switchuser.HasSpyChannel)
                {
                    this.End(switchuser.SpyChannel);
                }
            }
            else
            {
                // Reached when CanEnd refuses; the message text is the same one used by the
                // channel overload for an empty channel.
                Log.LogWarningLowLevel(logId, string.Format("Could not HangUp: channel empty"));
            }
        }

        /// <summary>
        /// End a switch channel.<para/>
        /// Checks for empty channel.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(StateAction.End, typeof(SwitchChannel), StateActionDesc.None)]
        private void End(SwitchChannel switchchannel)
        {
            // An empty channel has no ZapZyTag to hang up, so it is only logged and no action
            // state is appended.
            if (!switchchannel.IsEmpty)
            {
                AppendActionState(StateAction.End);
                // The channel is identified to the switch by its ZapZyTag. The integer result is
                // logged but never checked.
                int result = this.m_client.Hangup(switchchannel.ZapZyTag);
                Log.LogOkLowLevel(logId, string.Format("HangUp {0} ({1})", switchchannel.ZapZyTag, result));
            }
            else
            {
                Log.LogWarningLowLevel(logId, string.Format("Could not HangUp: channel empty"));
            }
        }

        /// <summary>
        /// Enqueue a channel to a public switch queue.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="switchqueue">
        /// The switchqueue.
        /// </param>
        [EventTarget(StateAction.None, typeof(SwitchChannel), typeof(SwitchQueue))]
        private void EnqueuePublic(SwitchChannel switchchannel, SwitchQueue switchqueue)
        {
            try
            {
                // Clears the receiver, using empty trunk and extension, before the channel goes
                // into the public queue.
                int result = this.SetReceiver(switchchannel, string.Empty, string.Empty);
                Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, string.Empty, string.Empty, result));
                // Places the channel into the named public queue. Unlike the hold and park paths,
                // this call passes true and a trailing 0.
                result = this.m_client.Enqueue(switchchannel.ZapZyTag, switchqueue.QueueName, true, 0);
                Log.LogOkLowLevel(logId, string.Format("EnqueuePublic {0}/{2} ({1})", switchchannel.ZapZyTag, result, switchqueue.QueueName));
            } catch (Exception e)
            {
                // Any exception from SetReceiver or Enqueue is logged and swallowed, so callers
                // such as ResumePark continue afterwards.
                Log.LogExceptionLowLevel(logId, string.Format("EnqueuePublic failed with switchchannel:{0} switchqueue:{1}", switchchannel, switchqueue), e);
            }
        }

        // --- Start <StaHold> ->
        /// <summary>
        /// Hold a phone call.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.Hold, typeof(SwitchUser), StateActionDesc.NotPossibleWithoutACall)]
        private void Hold(SwitchUser switchuser)
        {
            // The single-argument form always waits until the channel is enqueued.
            this.Hold(switchuser, true);
        }

        /// <summary>
        /// Places a connection on hold.
        /// </summary>
        /// <param name="switchuser">The switch user.</param>
        /// <param name="waitenqueued">if set to <c>true</c> use wait for entering the queue.</param>
        [EventTarget(
            StateAction.Hold, typeof(SwitchUser), typeof(bool), StateActionDesc.NotPossibleWhileTogglingResume, StateActionDesc.NotPossibleWithoutACall)]
        private void Hold(SwitchUser switchuser, bool waitenqueued)
        {
            // CanResumeToggle gates the operation and EndResumeToggle is paired with it. The
            // toggle is ended even when CanHold refuses, so a refused hold does not leave the
            // toggle open.
            if (this.CanResumeToggle())
            {
                if (CanHold(switchuser))
                {
                    // Holds the channel of the user's current switch link. CanHold is expected to
                    // guarantee that the link exists.
                    this.ActionHold(switchuser.SwitchLink.SwitchChannel, waitenqueued);
                }
                // Runs whenever CanResumeToggle returned true, whether or not the hold was
                // performed.
                this.EndResumeToggle();
            }
        }

        /// <summary>
        /// The action hold.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(
            StateAction.Hold, typeof(SwitchChannel), StateActionDesc.NotPossibleWithoutACall)]
        private void ActionHold(SwitchChannel switchchannel)
        {
            this.ActionHold(switchchannel, true);
        }

        /// <summary>
        /// Places a switch channel on hold.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="waitenqueued">
        /// The waitenqueued.
        /// </param>
        [EventTarget(
            StateAction.Hold, typeof(SwitchChannel), typeof(bool), StateActionDesc.NotPossibleWithoutACall)]
        private void ActionHold(SwitchChannel switchchannel, bool waitenqueued)
        {
            // Recorded before the switch calls, so PeekActionState reports Hold while the enqueue
            // is in progress. TransferUnattended relies on this when it decides on the reason-code
            // channel.
            AppendActionState(StateAction.Hold);

            List<string> lstZyTags = new List<string>();
            lstZyTags.Add(switchchannel.ZapZyTag);

            // Passes a list holding only this channel's ZapZyTag to SetOwner before the channel is
            // moved into the hold queue.
            this.m_client.SetOwner(lstZyTags);
            // Hold is done by enqueuing into the dedicated HOLD_QUEUE rather than by a separate
            // hold call on the switch.
            int result = this.m_client.Enqueue(switchchannel.ZapZyTag, SwitchQueue.HOLD_QUEUE, false);

            Log.LogOkLowLevel(logId, string.Format("Hold {0} ({1})", switchchannel.ZapZyTag, result));

            // When waitenqueued is true, WaitForEnqueued is called on the channel before the
            // method returns. When it is false, the method returns straight after the Enqueue
            // request.
            if (waitenqueued)
            {
                switchchannel.WaitForEnqueued();
            }
        }

        // --- <- End <StaHold> -
        // --- Start <StaTransferParkSelected> -
        /// <summary>
        /// Park a phone call.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.Park, typeof(SwitchUser), StateActionDesc.NotPossibleWithoutACall)]
        private void Park(SwitchUser switchuser)
        {
            // Uses the same toggle pairing as Hold. EndResumeToggle below runs even when CanPark
            // refuses.
            if (this.CanResumeToggle())
            {
                if (CanPark(switchuser))
                {
                    SwitchChannel switchchannel = switchuser.SwitchLink.SwitchChannel;
                    SwitchChannelEvent e;
                    int result;

                    // For an outgoing call, the receiver is pointed back at the destination that
                    // was dialled, taken from the last DialSuccess event in the channel history.
                    // Incoming calls keep their current receiver.
                    if (switchchannel.ZapIsOutgoing && switchchannel.FindLastHistoryAs<SwitchChannelEvent.DialSuccess>(out e))
                    {
                        SwitchChannelEvent.DialSuccess ev = e as SwitchChannelEvent.DialSuccess;
                        result = this.SetReceiver(switchchannel, ev.Destination.SipTrunk, ev.Destination.Extension);
                        Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, ev.Destination.SipTrunk, ev.Destination.Extension, result));
                    }

                    AppendActionState(StateAction.Park);
                    // Parking is set before the enqueue. Other code reads this flag, for example
                    // TransferUnattended skips the reason-code channel for parked channels, and
                    // ResumePark clears it.
                    switchchannel.Parking = true;

                    // Parking enqueues into PARK_QUEUE with the same false flag used for hold.
                    result = this.m_client.Enqueue(switchchannel.ZapZyTag, SwitchQueue.PARK_QUEUE, false);
                    Log.LogOkLowLevel(logId, string.Format("Park {0} ({1})", switchchannel.ZapZyTag, result));
                    // Park always calls WaitForEnqueued; it has no flag to skip the wait as hold
                    // does.
                    switchchannel.WaitForEnqueued();
                }
                // Closes the toggle opened by CanResumeToggle, whether or not the park took place.
                this.EndResumeToggle();
            }
        }

        // --- <- End <StaTransferParkSelected> -
        /// <summary>
        /// Resume a phone call.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.Resume, typeof(SwitchUser), StateActionDesc.NotPossibleWithoutACall)]
        private void Resume(SwitchUser switchuser)
        {
            // Resume follows the same CanResumeToggle / EndResumeToggle pairing as Hold and Park.
            if (this.CanResumeToggle())
            {
                if (CanResume(switchuser))
                {
                    SwitchChannel x;
                    // Resumes only the first held channel, at index 0. If the user has none,
                    // nothing is sent but the toggle is still ended.
                    if (switchuser.SwitchChannelOnHold(0, out x))
                    {
                        // Caller-number checking applies only when enabled in Config, for channels
                        // that are neither outgoing nor the result of a callback.
                        bool checkCallerNumberPick = Config.CheckCallerNumberPick && x.ChannelType != SwitchChannelCallDirection.Outgoing && !x.IsCallbackResult;
                        switchuser.OnBeforeSwitchChannel(BeforeSwitchChannelEventArgs.FromSwitchChannel(x, checkCallerNumberPick, x.ChannelType));
                        // Listeners are notified before any switch call, so they see the state
                        // before the resume.
                        if (this.BeforeResume != null) this.BeforeResume(this, new EventArgs());
                        AppendActionState(StateAction.Resume);
                        int result;
                        // Outgoing channels keep their receiver. Incoming ones are pointed at the
                        // user's SIP trunk with an extension derived from the channel's queue
                        // handler through its voice type.
                        if (!x.ZapIsOutgoing)
                        {
                            result = SetReceiver(x, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)));
                            Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)), result));
                        }
                        // The next incoming channel is registered before Transfer, so that the
                        // call arriving back at the user's device can be matched to this ZapZyTag.
                        SetNextIncomingChannel(x.ZapZyTag);
                        // The held call is brought back by transferring it to the user's own
                        // destination, not by a dedicated unhold command.
                        result = this.m_client.Transfer(x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)));
                        Log.LogOkLowLevel(logId, string.Format("Transfer {0} {1}/{2} ({3})", x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)), result));
                    }
                }
                // Always paired with the successful CanResumeToggle above.
                EndResumeToggle();
            }
        }

        /// <summary>
        /// Resume a parked phone call.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        /// <param name="zytag">
        /// The zytag.
        /// </param>
        [EventTarget(
            StateAction.ResumePark, typeof(SwitchUser), typeof(string), StateActionDesc.NotPossibleWithoutACall)]
        private void ResumePark(SwitchUser switchuser, string zytag)
        {
            // Same toggle pairing as Resume. The parked channel is found by its zytag rather than
            // by index.
            if (this.CanResumeToggle())
            {
                if (CanResumePark(switchuser))
                {
                    SwitchChannel x;
                    // If no parked channel matches the zytag, nothing is done apart from ending
                    // the toggle.
                    if (switchuser.SwitchChannelOnPark(zytag, out x))
                    {
                        // An own user still in Wrapup has the channels of the previous call reset
                        // before taking up the parked one.
                        if (switchuser.IsOwnUser && switchuser.State == SwitchUserState.Wrapup)
                        {
                            switchuser.ResetChannels();
                        }
                        // BeginBusy is called before any channel is moved.
                        this.BeginBusy();
                        // The pending incoming transfer looked up here belongs to OwnUser, not to
                        // the switchuser parameter.
                        var incommingChannel = GetIncommingTransferChannel(OwnUser);
                        if (!incommingChannel.IsEmpty)
                        {
                            // A waiting incoming transfer is put back into its last public queue,
                            // and the method waits for that before taking the parked call.
                            // EnqueuePublic swallows its own errors, so this step never aborts the
                            // resume.
                            EnqueuePublic(incommingChannel, incommingChannel.LastQueue);
                            incommingChannel.WaitForEnqueued();
                        }
                        bool checkCallerNumberPick = Config.CheckCallerNumberPick && x.ChannelType != SwitchChannelCallDirection.Outgoing && !x.IsCallbackResult;
                        switchuser.OnBeforeSwitchChannel(BeforeSwitchChannelEventArgs.FromSwitchChannel(x, checkCallerNumberPick, x.ChannelType));
                        if (this.BeforeResume != null) this.BeforeResume(this, new EventArgs());
                        AppendActionState(StateAction.ResumePark);
                        // Clears the flag set by Park before the channel is routed back to the
                        // user.
                        x.Parking = false;
                        // Unlike Resume, the receiver is always set here, whatever the call
                        // direction.
                        int result = SetReceiver(x, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)));
                        Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)), result));
                        // As in Resume, the next incoming channel is registered before the
                        // transfer so that the returning call can be matched.
                        SetNextIncomingChannel(x.ZapZyTag);
                        result = this.m_client.Transfer(x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)));
                        Log.LogOkLowLevel(logId, string.Format("Transfer (resume park) {0} {1}/{2} ({3})", x.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(x.ZapChannel.QueueHandler)), result));
                    }
                }
                // Runs for every successful CanResumeToggle, whether or not a parked channel was
                // found.
                EndResumeToggle();
            }
        }

        /// <summary>
        /// The accept chat.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.None, typeof(SwitchUser))]
        private void AnswerChat(SwitchUser switchuser)
        {
            // Looks up the user's pending incoming transfer. Non-chat channel types are ignored.
            SwitchChannel switchchannel = GetIncommingTransferChannel(switchuser);

            if (switchchannel != SwitchChannel.Empty)
            {
                // Only XMPP and SMS channels are answered here. ActionPick still applies its 5000
                // ms repeat guard.
                if (switchchannel.ZapChannel.ChannelType == Zap.ChannelType.XMPP || switchchannel.ZapChannel.ChannelType == Zap.ChannelType.SMS)
                {
                    this.ActionPick(switchuser, switchchannel);
                }
            }
        }

        /// <summary>
        /// The accept chat.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
             StateAction.None, typeof(SwitchUser), typeof(SwitchChannel))]
        private void AnswerChat(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            // Same filter as the one-argument overload, but for a channel supplied by the caller.
            if (switchchannel != SwitchChannel.Empty)
            {
                if (switchchannel.ZapChannel.ChannelType == Zap.ChannelType.XMPP ||
                    switchchannel.ZapChannel.ChannelType == Zap.ChannelType.SMS)
                {
                    this.ActionPick(switchuser, switchchannel);
                }
            }
        }

        /// <summary>
        /// The end chat.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(
             StateAction.None, typeof(SwitchChannel))]
        private void EndChat(SwitchChannel switchchannel)
        {
            // Ending a chat uses the same hangup path as a voice channel, including the
            // empty-channel check.
            this.End(switchchannel);
        }

        /// <summary>
        /// The close chat.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(
            StateAction.None, typeof(SwitchChannel))]
        private void CloseChat(SwitchChannel switchchannel)
        {
            // Closing only removes the chat through ChatRemove; it does not hang up on the switch.
            this.ChatRemove(switchchannel);
        }

        /// <summary>
        /// Pick a transfer to the given switch user.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.Pick, typeof(SwitchUser), StateActionDesc.NoCallInQueue, StateActionDesc.NotPossibleWithASpytCall)]
        private void Pick(SwitchUser switchuser)
        {
            // If the user has no incoming transfer, the pick is dropped without logging.
            SwitchChannel x = GetIncommingTransferChannel(switchuser);

            if (x == SwitchChannel.Empty)
            {
                return;
            }
            // Forwarded to the overload that also requires the user to be idle.
            this.Pick(switchuser, x);
        }

        /// <summary>
        /// Pick a transfer from the given switch channel to the given switch user.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(
            StateAction.Pick, typeof(SwitchUser), typeof(SwitchChannel))]
        private void Pick(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            // A pick for a user who is not idle is ignored without any log entry.
            if (this.IsIdle(switchuser))
            {
                this.ActionPick(switchuser, switchchannel);
            }
        }

        /// <summary>
        /// Pick the given switch channel for the given switch user.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="skiptimercheck">
        /// if set to <c>true</c> a repeated pick is not suppressed.
        /// </param>
        [EventTarget(
            StateAction.Pick, typeof(SwitchUser), typeof(SwitchChannel))]
        private void ActionPick(SwitchUser switchuser, SwitchChannel switchchannel, bool skiptimercheck = false)
        {
            // Drops any pick within 5000 ms of the previous one unless skiptimercheck is set. For
            // example, a pick at 10.0 s followed by one at 13.0 s is cancelled, and one at 15.5 s
            // goes ahead. The timer is shared across all users and channels.
            if (DateTime.Now - this.lastpick < TimeSpan.FromMilliseconds(5000) && !skiptimercheck)
            {
                Log.LogOkLowLevel(logId, string.Format("ActionPick cancelled to avoid repeated pick ({0})", switchchannel.ZapZyTag));
                return;
            }
            // The timestamp is set before the BeforeActionPick veto. A pick cancelled by a
            // listener therefore still blocks further picks for 5000 ms.
            this.lastpick = DateTime.Now;
            if (switchuser.IsOwnUser && switchuser.State == SwitchUserState.Wrapup)
            {
                switchuser.ResetChannels();
            }
            // The first channel offered to the user is recorded only if none is set yet.
            if (switchuser.FirstOfferedChannel.IsEmpty)
            {
                Log.LogOkLowLevel(logId, string.Format("ActionPick, SetFirstOfferedChannel to ZapDisplayname = {0}, ZapChannelID = {1}", switchchannel.ZapDisplayname, switchchannel.ZapChannelID));
                switchuser.SetFirstOfferedChannelWithIncoming(switchchannel);
            }
            // Listeners may veto the pick through CancelEventArgs. Everything done before this
            // point, such as the wrapup reset and the first-offered channel, stays in place.
            if (this.BeforeActionPick != null)
            {
                CancelEventArgs e = new CancelEventArgs();
                this.BeforeActionPick(this, e);
                if (e.Cancel)
                {
                    Log.LogOkLowLevel(logId, string.Format("ActionPick cancelled ({0})", switchchannel.ZapZyTag));
                    return;
                }
            }
            // The pick is recorded before any switch call.
            AppendActionState(StateAction.Pick);
            // Captured before the reset below, so the later comparison uses the incoming transfer
            // as it was before the reset.
            SwitchChannel incommingChannel = GetIncommingTransferChannel(switchuser);

            // For an own user picking a non-outgoing channel that is not the first offered one,
            // the channels are reset and this channel becomes the first offered. This does not
            // happen when the first offered channel is a callback.
            if (switchuser.IsOwnUser && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing && !switchuser.FirstOfferedChannel.Equals(switchchannel) && !switchuser.FirstOfferedChannel.IsCallback)
            {
                switchuser.ResetChannels();
                switchuser.SetFirstOfferedChannel(switchchannel);
            }

            // Phone, Chat, XMPP and SMS channels do not raise OnBeforeSwitchChannel here. All
            // other channel types raise it with the same caller-number rule as Resume.
            switch (switchchannel.ZapChannel.ChannelType)
            {
                case Zap.ChannelType.Phone:
                case Zap.ChannelType.Chat:
                case Zap.ChannelType.XMPP:
                case Zap.ChannelType.SMS:
                    break;
                default:
                    bool checkCallerNumberPick = Config.CheckCallerNumberPick && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing && !switchchannel.IsCallbackResult;
                    switchuser.OnBeforeSwitchChannel(BeforeSwitchChannelEventArgs.FromSwitchChannel(switchchannel, checkCallerNumberPick, switchchannel.ChannelType));
                    break;
            }

            SwitchChannelEvent.TransferTrying ev;

            // If the latest transfer event is still Offering, the offer is accepted in place with
            // a call suited to the channel kind, and the routing below is skipped.
            if (switchchannel.GetLastHistoryAs(out ev))
            {
                if (ev.State == SwitchChannelEvent.TransferTrying.TransferState.Offering)
                {
                    // XMPP and SMS are accepted as chats, mail and social channels through their
                    // own accept calls. Anything else is accepted as a voice call after the next
                    // incoming channel has been registered.
                    if (switchchannel.ZapChannel.ChannelType == Zap.ChannelType.XMPP || switchchannel.ZapChannel.ChannelType == Zap.ChannelType.SMS)
                    {
                        ChatAccept(switchchannel, ChannelChatState.Accepted);
                    }
                    else if (switchchannel.IsMail)
                    {
                        MailAccept(switchchannel, ChannelMailState.Accepted);
                    }
                    else if (switchchannel.IsSocial)
                    {
                        SocialAccept(switchchannel, ChannelSocialState.Accepted);
                    }
                    else
                    {
                        // Registered before CallAccept so that the arriving call can be matched to
                        // this channel.
                        SetNextIncomingChannel(switchchannel.ZapZyTag);
                        m_client.CallAccept(switchchannel.ZapZyTag);
                    }
                    // Returning here keeps an already offered channel from also being transferred
                    // below.
                    return;
                }
            }

            // Without an Offering event, mail, social and callback channels are accepted directly
            // through their own calls.
            if (switchchannel.IsMail)
            {
                MailAccept(switchchannel, ChannelMailState.Accepted);
            }
            else if (switchchannel.IsSocial)
            {
                SocialAccept(switchchannel, ChannelSocialState.Accepted);
            }
            else if (switchchannel.IsCallback)
            {
                CallbackAccept(switchchannel, ChannelCallBackState.Accepted);
            }
            else if (incommingChannel == SwitchChannel.Empty || !incommingChannel.Equals(switchchannel))
            {
                // Reached only when the channel is not the user's current incoming transfer. A
                // channel that is already that transfer, without an Offering event, gets no
                // further action.
                if (switchchannel.ZapChannel.ChannelType == Zap.ChannelType.XMPP || switchchannel.ZapChannel.ChannelType == Zap.ChannelType.SMS)
                {
                    // XMPP channels are addressed to the user's ChatUri and SMS channels to the
                    // user's XmppExtension, with an empty trunk in both cases.
                    string receiverId = switchchannel.ZapChannel.ChannelType == Zap.ChannelType.XMPP ? switchuser.ZapUser.ChatUri : switchuser.ZapUser.XmppExtension;
                    int result = this.SetReceiver(switchchannel, string.Empty, receiverId);
                    Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, string.Empty, receiverId, result));

                    ChatAccept(switchchannel, ChannelChatState.Accepted);
                }
                else if (!switchchannel.IsCallback && !switchchannel.IsMail)
                {
                    int result;
                    // For voice, only non-outgoing channels get a new receiver. Trunk and
                    // extension are derived as in Resume.
                    if (!switchchannel.ZapIsOutgoing)
                    {
                        result = this.SetReceiver(switchchannel, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)));
                        Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)), result));
                    }
                    // The next incoming channel is registered before Transfer, the same order as
                    // Resume and ResumePark.
                    SetNextIncomingChannel(switchchannel.ZapZyTag);
                    result = this.m_client.Transfer(switchchannel.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)));
                    Log.LogOkLowLevel(logId, string.Format("Transfer {0} {1}/{2} ({3})", switchchannel.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)), result));
                    // For the own user an Offering TransferTrying event is raised locally. A later
                    // pick of the same channel will therefore take the CallAccept path above.
                    if (switchuser.IsOwnUser)
                    {
                        OnTransferTrying(switchchannel, switchuser.ZapUser.Destination, Zap.TransferType.None, SwitchChannelEvent.TransferTrying.TransferState.Offering, switchuser.ZapUserID, true);
                    }
                }
            }
        }

        /// <summary>
        /// The transfer attended.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        /// <param name="channel">
        /// The channel.
        /// </param>
        [EventTarget(
            StateAction.Bridge, typeof(SwitchUser), typeof(SwitchChannel), StateActionDesc.NotPossibleWithoutACall)]
        private void TransferAttended(SwitchUser switchuser, SwitchChannel channel)
        {
            // Without a switch link there is nothing to bridge. The only effect is to mark
            // TransferAttended as not possible without a call.
            if (!switchuser.HasSwitchLink)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferAttended, StateActionDesc.NotPossibleWithoutACall);
            }
            else
            {
                SwitchChannel startingChannel = switchuser.SwitchLink.SwitchChannel;
                SwitchChannel activeChannel, passiveChannel;
                // Picks which leg is active. With equal directions the given channel is active;
                // otherwise the incoming leg is active and the outgoing leg passive. For example,
                // a linked incoming call plus a given outgoing consultation call makes the linked
                // call active.
                if (channel.ZapIsOutgoing == startingChannel.ZapIsOutgoing)
                {
                    activeChannel = channel;
                    passiveChannel = startingChannel;
                }
                else if (channel.ZapIsOutgoing)
                {
                    activeChannel = startingChannel;
                    passiveChannel = channel;
                }
                else
                {
                    activeChannel = channel;
                    passiveChannel = startingChannel;
                }
                // Both legs get the passive leg's remote destination as receiver before they are
                // bridged.
                Destination destination = passiveChannel.RemoteDestination;
                AppendActionState(StateAction.Bridge);
                // The receiver is set on both legs and each result is logged; neither result stops
                // the bridge.
                int result = this.SetReceiver(activeChannel, destination.SipTrunk, destination.Extension);
                Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", activeChannel.ZapZyTag, destination.SipTrunk, destination.Extension, result));
                result = this.SetReceiver(passiveChannel, destination.SipTrunk, destination.Extension);
                Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", passiveChannel.ZapZyTag, destination.SipTrunk, destination.Extension, result));
                // Joins the two legs on the switch, active first.
                result = this.m_client.Bridge(activeChannel.ZapZyTag, passiveChannel.ZapZyTag);
                Log.LogOkLowLevel(logId, string.Format("Bridge {0} {1} ({2})", activeChannel.ZapZyTag, passiveChannel.ZapZyTag, result));
            }
        }

        /// <summary>
        /// The transfer attended.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        [EventTarget(
            StateAction.TransferAttended, typeof(SwitchUser), StateActionDesc.NotPossibleWithoutACall, StateActionDesc.NotPossibleWithoutCallOnHold, StateActionDesc.EndCallBeforeTransferAttended)]
        private void TransferAttended(SwitchUser switchuser)
        {
            // CanTransferAttended decides whether a call and a held call exist. Only the first
            // held channel, at index 0, is used.
            if (this.CanTransferAttended(switchuser))
            {
                SwitchChannel channelOnHold;
                // If no held channel is found, no action state is recorded and nothing is sent.
                if (switchuser.SwitchChannelOnHold(0, out channelOnHold))
                {
                    SwitchChannel channel1, channel2;
                    // When the linked call is outgoing, the held call becomes channel1. Otherwise
                    // the linked call is channel1. Either way channel2's remote destination
                    // becomes the receiver for both legs.
                    if (switchuser.SwitchLink.SwitchChannel.ChannelType == SwitchChannelCallDirection.Outgoing)
                    {
                        channel1 = channelOnHold;
                        channel2 = switchuser.SwitchLink.SwitchChannel;
                    }
                    else
                    {
                        channel1 = switchuser.SwitchLink.SwitchChannel;
                        channel2 = channelOnHold;
                    }
                    // The queue name is refreshed only on channel1, the leg passed first to
                    // Bridge.
                    channel1.UpdateQueueName();

                    // Uses the same receiver-then-bridge sequence as the two-argument overload,
                    // with this file's own choice of legs.
                    Destination destination = channel2.RemoteDestination;
                    AppendActionState(StateAction.Bridge);
                    int result = this.SetReceiver(channel1, destination.SipTrunk, destination.Extension);
                    Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", channel1.ZapZyTag, destination.SipTrunk, destination.Extension, result));
                    result = this.SetReceiver(channel2, destination.SipTrunk, destination.Extension);
                    Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", channel2.ZapZyTag, destination.SipTrunk, destination.Extension, result));
                    result = this.m_client.Bridge(channel1.ZapZyTag, channel2.ZapZyTag);
                    Log.LogOkLowLevel(logId, string.Format("Bridge {0} {1} ({2})", channel1.ZapZyTag, channel2.ZapZyTag, result));
                }
            }
        }

        /// <summary>
        /// The transfer unattended.
        /// </summary>
        /// <param name="switchuser">
        /// The switchuser.
        /// </param>
        /// <param name="siptrunktype">
        /// The siptrunktype.
        /// </param>
        /// <param name="extension">
        /// The extension.
        /// </param>
        [EventTarget(
            StateAction.Transfer, typeof(SwitchUser), typeof(TargetDeviceType), typeof(string), typeof(string), typeof(string), typeof(bool), StateActionDesc.NotPossibleWithoutACall, StateActionDesc.NotPossibleWithoutCallOnHold)]
        private void TransferUnattended(SwitchUser switchuser, TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer = false)
        {
            // The channel comes from the switch link when there is one; otherwise it is the first
            // held channel.
            if (this.CanTransferUnattended(switchuser))
            {
                SwitchChannel switchchannel = SwitchChannel.Empty;
                // A linked call takes precedence over held calls.
                if (switchuser.HasSwitchLink)
                {
                    switchchannel = switchuser.SwitchLink.SwitchChannel;
                }
                else
                {
                    // Whatever SwitchChannelOnHold puts into the out parameter is passed on. The
                    // channel overload does nothing for SwitchChannel.Empty.
                    switchuser.SwitchChannelOnHold(0, out switchchannel);
                }
                this.TransferUnattended(switchchannel, siptrunktype, extension, department, company, numberTransfer);
            }
        }

        /// <summary>
        /// The transfer unattended.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="siptrunktype">
        /// The siptrunktype.
        /// </param>
        /// <param name="extension">
        /// The extension.
        /// </param>
        [EventTarget(
            StateAction.Transfer, typeof(SwitchChannel), typeof(TargetDeviceType), typeof(string), typeof(string), typeof(string), typeof(bool))]
        private void TransferUnattended(SwitchChannel switchchannel, TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer = false)
        {
            // An empty channel causes no action, no event and no action state.
            if (switchchannel != SwitchChannel.Empty)
            {
                string realsiptrunk;
                // siptrunktype and extension are passed by ref and may be rewritten. The resolved
                // trunk comes back in realsiptrunk, and the later ManualTelephoneNumber test sees
                // the rewritten type.
                this.SolveSiptrunkExtension(ref siptrunktype, ref extension, out realsiptrunk);

                // The trunk actually used may differ from realsiptrunk, because department and
                // company also feed into it. Listeners receive realsiptrunk in the event, while
                // SetReceiver and Transfer use usedSiptrunk.
                string usedSiptrunk = this.GetSipTrunk(extension, department, company, realsiptrunk);

                // Listeners can cancel the transfer or adjust the caller number through these
                // event args.
                DestinationEventArgs destinationEventArgs = new DestinationEventArgs(new Destination(this, realsiptrunk, extension), numberTransfer);
                OnBeforeUnattendedTransfer(destinationEventArgs);
                // A cancelled transfer returns before the queue name, the action state or the
                // caller number are touched.
                if (destinationEventArgs.Cancel)
                {
                    return;
                }
                
                switchchannel.UpdateQueueName();
                AppendActionState(StateAction.Transfer);
                int result;
                // Manually entered numbers carry a caller number chosen for OwnUser and then
                // passed through the event args. This is skipped when
                // Config.ExternAlwaysUseANumber is set.
                if (siptrunktype == TargetDeviceType.ManualTelephoneNumber && !this.Config.ExternAlwaysUseANumber)
                {
                    string callernumber, displayname;
                    SolveCallernumberDisplayname(siptrunktype, OwnUser, out callernumber, out displayname);
                    destinationEventArgs.PrepareCallernumber(ref callernumber);
                    SetCallerNumber(switchchannel, callernumber);
                }

                // The channel is kept as the reason-code channel only when all conditions hold.
                // Its last queue must have call reasons, it must belong to OwnUser by both ID and
                // username, FollowMe must be off, it must not be parked, the last action must not
                // be Hold, and it must not be outgoing.
                SwitchQueue lastqueue = switchchannel.LastQueue;
                if (lastqueue != null && !string.IsNullOrEmpty(lastqueue.CallReasons)
                    && switchchannel.ZapUserID == OwnUser.ZapUserID && switchchannel.ZapUsername == OwnUser.ZapUser.Username
                    && !OwnUser.FollowMe && !switchchannel.Parking && PeekActionState() != StateAction.Hold
                    && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing)
                {
                    Log.LogOkLowLevel(logId, string.Format("ReasonCode channel set, TransferUnattended"));
                    OwnUser.ReasonCodeChannel = switchchannel;
                }
                // The receiver and the transfer target both use usedSiptrunk, not realsiptrunk.
                result = this.SetReceiver(switchchannel, usedSiptrunk, extension);
                Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, usedSiptrunk, extension, result));
                result = this.m_client.Transfer(switchchannel.ZapZyTag, usedSiptrunk, extension);
                Log.LogOkLowLevel(logId, string.Format("Transfer {0} {1}/{2} ({3})", switchchannel.ZapZyTag, usedSiptrunk, extension, result));
            }
        }

        /// <summary>
        /// The re transfer channel.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        [EventTarget(
            StateAction.Transfer, typeof(SwitchChannel))]
        private void ReTransferChannel(SwitchChannel switchchannel)
        {
            // Only an own user in Notify mode may retransfer; any other mode is logged as an
            // error.
            if (this.OwnUser.Mode != SwitchUserMode.Notify)
            {
                Log.LogErrorMiddleLevel(logId, string.Format("Cannot not retransfer channel. Own user is not in notify mode {0}", switchchannel.ZapZyTag));
                return;
            }
            // When the last history entry is a CallbackOfferTrying, the transfer checks are
            // skipped. Otherwise the channel needs a TransferTrying event whose destination is the
            // own user.
            if (!switchchannel.LastHistoryIs<SwitchChannelEvent.CallbackOfferTrying>())
            {
                SwitchChannelEvent.TransferTrying transferEvent;
                if (!switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transferEvent))
                {
                    Log.LogErrorMiddleLevel(logId, string.Format("Cannot not retransfer channel. Is not intransfer {0}", switchchannel.ZapZyTag));
                    return;
                }
                // Ensures the channel was on its way to this user before it is sent there again.
                if (!this.OwnUser.IsDestination(transferEvent.Destination))
                {
                    Log.LogErrorMiddleLevel(logId, string.Format("Cannot not retransfer channel. Own user is not destination {0}", switchchannel.ZapZyTag));
                    return;
                }
            }
            string siptrunk = string.Empty;
            string extension = string.Empty;

            // None and SIP use the user's trunk and extension, while Broadworks uses only the
            // Broadworks extension. Any other voice type leaves both values empty.
            if (this.Config.VoiceType == VoiceType.None || this.Config.VoiceType == VoiceType.SIP)
            {
                siptrunk = this.OwnUser.ZapUser.Destination.SipTrunk;
                extension = this.OwnUser.ZapUser.Destination.Extension;
            }
            else if (this.Config.VoiceType == VoiceType.Broadworks)
            {
                siptrunk = string.Empty;
                extension = this.OwnUser.ZapUser.BroadworksExtension;
            }
            // Chat channels always transfer with empty trunk and extension, whatever the voice
            // type.
            if (switchchannel.ZapChannel.ChannelType == Zap.ChannelType.Chat)
            {
                siptrunk = string.Empty;
                extension = string.Empty;
            }
            // Retransfer sends Transfer directly, without SetReceiver and without appending an
            // action state.
            int result = this.m_client.Transfer(switchchannel.ZapZyTag, siptrunk, extension);
            Log.LogOkLowLevel(logId, string.Format("ReTransfer {0} {1}/{2} ({3})", switchchannel.ZapZyTag, siptrunk, extension, result));
        }

        /// <summary>
        /// The transfer private queue.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="newowner">
        /// The newowner.
        /// </param>
        [EventTarget(
            StateAction.Transfer, typeof(SwitchChannel), typeof(SwitchUser))]
        private void TransferPrivateQueue(SwitchChannel switchchannel, SwitchUser newowner)
        {
            // Both the channel and the new owner must be non-empty; otherwise nothing happens.
            if (!switchchannel.IsEmpty && !newowner.IsEmpty)
            {
                SwitchQueue switchqueue = switchchannel.LastQueue;
                // Without a last queue, the first subscribed queue of OwnUser is used, falling
                // back to the new owner's subscriptions. With no subscriptions at all the queue
                // stays empty and nothing is sent.
                if (switchqueue.IsEmpty)
                {
                    ISwitchQueueUserClientSubscription[] subscriptions = OwnUser.SubscribedQueues;
                    // The new owner's subscriptions are used only when OwnUser has none.
                    if (subscriptions.Length == 0) subscriptions = newowner.SubscribedQueues;
                    if (subscriptions.Length > 0)
                    {
                        switchqueue = subscriptions[0].SwitchQueue;
                    }
                }
                else switchchannel.UpdateQueueName();
                // The action state and switch calls happen only once a queue has been found.
                if (!switchqueue.IsEmpty)
                {
                    AppendActionState(StateAction.Transfer);
                    int result = this.SetReceiver(switchchannel, newowner.Destination.SipTrunk, newowner.Destination.Extension);
                    Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, newowner.ZapUser.Destination.SipTrunk, newowner.Destination.Extension, result));
                    // A private transfer is done by enqueuing into the queue with the new owner's
                    // ZapUserID.
                    result = this.m_client.Enqueue(switchchannel.ZapZyTag, switchqueue.QueueName, true, newowner.ZapUserID);
                    Log.LogOkLowLevel(logId, string.Format("TransferUnattended(Enqueue) {0} {1}/{2} ({3})", switchchannel.ZapZyTag, switchqueue.QueueName, newowner.ZapUserID, result));
                }
            }
        }

        /// <summary>
        /// Transfers a channel to a voicemail address given as a SIP URI, using the trunk from
        /// Config.LyncVoicemailSipstrunk and the user part of the URI as extension. An empty
        /// channel is ignored. The queue name and action state are updated for every non-empty
        /// channel before the URI is checked. A null or empty URI is logged as an error instead of
        /// being transferred.
        /// </summary>
        [EventTarget(
            StateAction.Transfer, typeof(SwitchChannel), typeof(string), typeof(bool), StateActionDesc.NoCallInQueue, StateActionDesc.NotPossibleOutsideQueue)]
        private void TransferLyncVoicemail(SwitchChannel switchchannel, string sipuri, bool isLyncVM)
        {
            // Only non-empty channels are handled; an empty one returns without logging.
            if (switchchannel != SwitchChannel.Empty)
            {
                var lyncSipTrunk = Config.LyncVoicemailSipstrunk;

                switchchannel.UpdateQueueName();
                AppendActionState(StateAction.Transfer);
                string extension = "not set";
                // Only null or empty URIs are rejected. A URI without '@' still goes ahead with
                // the extension left as "not set".
                if (!string.IsNullOrEmpty(sipuri))
                {
                    // The extension is the text before the first '@'. For example "sip:1234@host"
                    // gives "sip:1234", and the prefix is removed below to leave "1234".
                    int index = sipuri.IndexOf('@');
                    if (index > -1)
                    {
                        extension = sipuri.Substring(0, index);
                        var extensionLower = extension.ToLowerInvariant();
                        // Prefixes are compared case-insensitively. "sip:" and "tel:" remove 4
                        // characters and "sips:" removes 5. "sips:" does not match "sip:" because
                        // of the colon, so the checks do not overlap.
                        if (extensionLower.StartsWith("sip:") || extensionLower.StartsWith("tel:"))
                        {
                            extension = extension.Remove(0, 4);
                        } else if (extensionLower.StartsWith("sips:"))
                        {
                            extension = extension.Remove(0, 5);
                        }
                    }

                    // Receiver and transfer both use the voicemail trunk. The empty fourth
                    // argument and isLyncVM are passed straight to Transfer.
                    int result = this.SetReceiver(switchchannel, lyncSipTrunk, extension);
                    Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, lyncSipTrunk, extension, result));
                    result = this.m_client.Transfer(switchchannel.ZapZyTag, lyncSipTrunk, extension, "", isLyncVM);
                    Log.LogOkLowLevel(logId, string.Format("TransferLyncVoicemail {0} {1}/{2} {3} ({4})", switchchannel.ZapZyTag, lyncSipTrunk, extension, sipuri, result));
                }
                else
                {
                    // Logged at error level with the unchanged extension placeholder and the
                    // rejected URI.
                    Log.LogErrorLowLevel(logId, string.Format("TransferLyncVoicemail failed due to bad sipuri {0} {1}/{2} {3}", switchchannel.ZapZyTag, lyncSipTrunk, extension, sipuri));
                }
            }
        }

        /// <summary>
        /// Transfer a connection to a destination in a queue waiting for an available agent.
        /// </summary>
        /// <param name="switchuser">The switch user.</param>
        /// <param name="siptrunk">The targeted sip trunk.</param>
        /// <param name="extension">The targeted extension.</param>
        /// <param name="targeturi">The target uri used for statistics logging.</param>
        [EventTarget(
            StateAction.CampOnHold, typeof(SwitchUser), typeof(string), typeof(string), typeof(string), StateActionDesc.NotPossibleWithoutACall, StateActionDesc.NotPossibleWithoutCallOnHold)]
        private void CampOnHold(SwitchUser switchuser, string siptrunk, string extension, string targeturi)
        {
            // Uses the same channel choice as TransferUnattended, with the linked call first and
            // then the first held call. There is no further empty check after CanCampOnHold.
            if (this.CanCampOnHold(switchuser))
            {
                SwitchChannel switchchannel = SwitchChannel.Empty;
                if (switchuser.HasSwitchLink)
                {
                    switchchannel = switchuser.SwitchLink.SwitchChannel;
                }
                else
                {
                    switchuser.SwitchChannelOnHold(0, out switchchannel);
                }
                // The queue name is refreshed and the action recorded before the receiver is set.
                switchchannel.UpdateQueueName();
                AppendActionState(StateAction.CampOnHold);

                int result = this.SetReceiver(switchchannel, siptrunk, extension);
                Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, siptrunk, extension, result));
                // targeturi is passed to Transfer as an extra argument after trunk and extension.
                result = this.m_client.Transfer(switchchannel.ZapZyTag, siptrunk, extension, targeturi);
                Log.LogOkLowLevel(logId, string.Format("Transfer CampOnHold {0} {1}/{2}/{3} ({4})", switchchannel.ZapZyTag, siptrunk, extension, targeturi, result));
            }
        }

        /// <summary>
        /// The redirect.
        /// </summary>
        /// <param name="switchchannel">
        /// The switchchannel.
        /// </param>
        /// <param name="siptrunktype">
        /// The siptrunktype.
        /// </param>
        /// <param name="extension">
        /// The extension.
        /// </param>
        [EventTarget(
            StateAction.Redirect, typeof(SwitchChannel), typeof(TargetDeviceType), typeof(string))]
        private void Redirect(SwitchChannel switchchannel, TargetDeviceType siptrunktype, string extension)
        {
            // The target type and extension are resolved as in TransferUnattended, but the result
            // of GetSipTrunk is not applied here.
            string realsiptrunk;
            this.SolveSiptrunkExtension(ref siptrunktype, ref extension, out realsiptrunk);

            // Redirect has no empty check, no action state and no SetReceiver; it only transfers
            // to the resolved trunk.
            int result = this.m_client.Transfer(switchchannel.ZapZyTag, realsiptrunk, extension);
            Log.LogOkLowLevel(logId, string.Format("Transfer (Redirect) {0} {1}/{2} ({3})", switchchannel.ZapZyTag, realsiptrunk, extension, result));
        }

        /// <summary>
        /// Refuse a switch channel.
        /// </summary>
        /// <param name="switchchannel">
        /// The switch channel.
        /// </param>
        [EventTarget(StateAction.None, typeof(SwitchChannel))]
        private void Reject(SwitchChannel switchchannel)
        {
            // Refuses a single channel by ZapZyTag. Only the result code is logged, not the tag.
            int result = this.m_client.RefuseChannel(switchchannel.ZapZyTag);
            Log.LogOkLowLevel(logId, string.Format("RefuseChannel ({0})", result));
        }

        /// <summary>
        /// Refuse a switch queue.
        /// </summary>
        /// <param name="switchqueue">
        /// The switch queue.
        /// </param>
        [EventTarget(StateAction.None, typeof(SwitchQueue))]
        private void Reject(SwitchQueue switchqueue)
        {
            // Refuses a whole queue by its name and logs the name with the result.
            int result = this.m_client.RefuseQueue(switchqueue.QueueName);
            Log.LogOkLowLevel(logId, string.Format("RefuseQueue {0} ({1})", switchqueue.QueueName, result));
        }

        /// <summary>
        /// Refuse all incoming transfers.
        /// </summary>
        [EventTarget(StateAction.None, null)]
        private void RejectAll()
        {
            // Refuses all incoming transfers in one call and logs the result code.
            int result = this.m_client.RefuseAll();
            Log.LogOkLowLevel(logId, string.Format("RefuseAll ({0})", result));
        }
    }
}
