/*
 * Turns the telephony client's channel events into updates of the state machine's own
 * SwitchChannel records and then announces those changes through TaskDispatcher. The events
 * covered are unlink, transfer preparing, success and failure, bridge success and failure, queue
 * join and leave, channel add, remove, update and detail, link, and server reconnect or
 * disconnect. Each m_client_ handler only unpacks its event args and passes them to a private
 * method. Most of these methods drop the event until ChannelsReceived is set, then look up the
 * SwitchChannel by ZyTag and log a warning if it is not in the map. SetZapchannel refreshes the
 * wrapped channel and, when it changed, requests full detail, which comes back through
 * m_client_OnChannelDetail. State shared across handlers includes OwnUser (ReasonCodeChannel,
 * FirstOfferedChannel, AboutToReceiveLink), the accept maps, lastpick and the
 * next-incoming-channel marker.
 */
using System;
using System.Collections.Generic;
using Zap;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch
{
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        #region ZapClient events

        /// <summary>
        /// Removes the user link of a known channel. Then, in agent or service-center mode only,
        /// reads the channel's last history event to decide whether it becomes the own user's
        /// ReasonCodeChannel and whether a chat channel is passed to ChatHandled.
        /// </summary>
        private void OnChannelUnlinked(string zytag)
        {
            if (!ChannelsReceived) return;

            SwitchChannel switchchannel;
            if (GetSwitchChannel(zytag, out switchchannel))
            {
                LogOwn(switchchannel.Owner.ZapUser.Username, "ChannelUnlinked", zytag);
                RemoveSwitchChannelUserLink(switchchannel);
            }
            else
            {
                // An unknown channel ends the method here, so the code below always works with a
                // channel found in the map.
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelUnlinked), Reconnect");
                return;
            }


            // handled records that ChatHandled has already run, so the accept-map check at the end
            // does not call it a second time for the same chat.
            if (IsContactcenterAgent || IsServiceCenter)
            {
                var handled = false;
                ChannelChatState chatstate;

                // This branch applies only when the transfer destination's extension resolves to
                // the same switch user as the own user's destination.
                if (switchchannel.LastHistory.EventType == SwitchChannelEventType.TransferSuccess)
                {
                    SwitchChannelEvent.TransferSuccess transsucc;
                    switchchannel.GetLastHistoryAs(out transsucc);
                    if (Equals(transsucc.Destination.ExtensionAsSwitchUser, OwnUser.Destination.ExtensionAsSwitchUser))
                    {
                        // A parked channel clears ReasonCodeChannel, and the condition below
                        // excludes parking, so a parked channel is never kept as the reason code
                        // channel.
                        if (switchchannel.Parking)
                        {
                            Log.LogWarningLowLevel(logId, "ReasonCode channel set to null, switchchannel is being parked.");
                            OwnUser.ReasonCodeChannel = null;
                        }

                        SwitchQueue switchQueue = switchchannel.LastQueue;
                        // Every condition must hold. The last queue has call reasons configured,
                        // the channel belongs to the own user by both id and username, follow-me
                        // is off, the channel is not parking, the action state is not Hold, and
                        // the call is not outgoing. For example, an inbound queue call with call
                        // reasons that was transferred to the own user and is now unlinked becomes
                        // the reason code channel.
                        if (switchQueue != null && !string.IsNullOrEmpty(switchQueue.CallReasons) && switchchannel.ZapUserID == OwnUser.ZapUserID &&
                            switchchannel.ZapUsername == OwnUser.ZapUser.Username && !OwnUser.FollowMe && !switchchannel.Parking
                            && PeekActionState() != StateAction.Hold && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing)
                        {
                            Log.LogWarningLowLevel(logId, "ReasonCode channel set (TransferSuccess). Channel is with reason codes has been unlinked.");
                            OwnUser.ReasonCodeChannel = switchchannel;
                        }

                        // Chat and ChatBusinessMassage channels transferred to the own user are
                        // completed here, and handled is set so the fallback at the end does not
                        // run.
                        if (switchchannel.ZapChannel.ChannelType == ChannelType.Chat || switchchannel.ZapChannel.ChannelType == ChannelType.ChatBusinessMassage)
                        {
                            ChatHandled(switchchannel);
                            handled = true;
                        }
                    }
                }
                else if (switchchannel.LastHistory.EventType == SwitchChannelEventType.DialSuccess)
                {
                    SwitchChannelEvent.DialSuccess dialSucc;
                    switchchannel.GetLastHistoryAs(out dialSucc);
                    // The dial must have come from the own user's extension, and the accept map
                    // must not be empty. The queue is read from OwnUser.FirstOfferedChannel rather
                    // than from this channel, and unlike the transfer branch there is no parking
                    // or Hold check.
                    if (Equals(dialSucc.Origination.ExtensionAsSwitchUser, OwnUser.Destination.ExtensionAsSwitchUser) && m_switchchannel_accept_map.Count > 0)
                    {
                        SwitchQueue switchQueue = OwnUser.FirstOfferedChannel.LastQueue;
                        if (switchQueue != null && !string.IsNullOrEmpty(switchQueue.CallReasons) && switchchannel.ZapUserID == OwnUser.ZapUserID &&
                            switchchannel.ZapUsername == OwnUser.ZapUser.Username && !OwnUser.FollowMe && switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing)
                        {
                            Log.LogWarningLowLevel(logId, "ReasonCode channel set (DialSuccess). Channel is with reason codes has been unlinked.");
                            OwnUser.ReasonCodeChannel = switchchannel;
                        }
                    }
                }
                else if (switchchannel.LastHistory.EventType == SwitchChannelEventType.Enqueued
                          && (switchchannel.ZapChannel.ChannelType == ChannelType.Chat || switchchannel.ZapChannel.ChannelType == ChannelType.ChatBusinessMassage))
                {
                    SwitchChannelEvent.Enqueued enqueued;
                    switchchannel.GetLastHistoryAs(out enqueued);
                    // For a chat that was put back in a queue, the chat counts as handled only if
                    // its last owner was the own user.
                    if (enqueued.SwitchChannel.LastOwner.IsOwnUser)
                    {
                        ChatHandled(switchchannel);
                        handled = true;
                    }
                }

                // Fallback for chats: any chat recorded as Accepted under this channel's ZyTag in
                // m_chat_accept_map is completed, unless a branch above already did it.
                if (!handled &&
                    m_chat_accept_map.TryGetValue(switchchannel.ZapZyTag, out chatstate) && chatstate == ChannelChatState.Accepted)
                {
                    ChatHandled(switchchannel);
                }
            }
        }

        /// <summary>
        /// Adapter that passes only the ZyTag to the unlink handling.
        /// </summary>
        private void m_client_OnChannelUnlinked(ZapClient sender, ZyTagEventArgs e)
        {
            OnChannelUnlinked(e.ZyTag);
        }

        /// <summary>
        /// Resolves the client's Channel to the mapped SwitchChannel and refreshes the wrapper
        /// before the transfer is recorded, so the history entry reflects current channel data.
        /// </summary>
        private void OnTransferSuccess(Channel channel, Zap.Destination destination, TransferType transfertype, int receivinguser)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(channel.ZyTag, out switchchannel))
            {
                SetZapchannel(switchchannel, channel);
                OnTransferSuccess(switchchannel, destination, transfertype, receivinguser);
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelTransferSucceeded)");
        }

        /// <summary>
        /// Adds a TransferSuccess history entry and raises transfer notifications. If the receiving
        /// user is the own user, it prepares the channel to be received.
        /// </summary>
        private void OnTransferSuccess(SwitchChannel switchchannel, Zap.Destination destination, TransferType transfertype, int receivinguser)
        {
            if (!ChannelsReceived) return;

            LogOwn(switchchannel.ZapUsername, "TransferSucceeded", switchchannel.ZapZyTag, destination.Extension, transfertype);

            SwitchUser owner;
            GetSwitchUser(switchchannel.ZapUsername, out owner);
            SwitchUser receiver;
            GetSwitchUser(receivinguser, out receiver);

            // The history entry stores the owner looked up by username, the receiver looked up by
            // user id, and a Destination wrapper bound to this state machine.
            switchchannel.AddHistory(new SwitchChannelEvent.TransferSuccess(new Switch.Destination(this, destination), transfertype, owner, receiver, switchchannel));
            TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
            TaskDispatcher.OnSwitchChannelTransfersChanged(this);

            var switchuser = SwitchUser.Empty;
            if (GetSwitchUser(receivinguser, out switchuser))
            {
                TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));

                if (switchuser == OwnUser)
                {
                    // Only incoming channels are redirected. The receiver becomes the own SIP
                    // trunk plus an extension derived from the channel's queue handler through its
                    // voice type. The return value is only logged.
                    if (!switchchannel.ZapIsOutgoing)
                    {
                        var rtn = SetReceiver(switchchannel, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)));
                        Log.LogOkLowLevel(logId, string.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag, switchuser.ZapUser.Destination.SipTrunk, GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)), rtn));
                    }
                    // last chance to setting any properties to the channel that was just received.
                    OwnUser.AboutToReceiveLink = true;
                    // Clears the next-incoming marker that OnTransferPreparing set for this ZyTag.
                    // lastpick is then reset to DateTime.MinValue.
                    ResetNextIncomingChannel(switchchannel.ZapZyTag);
                    lastpick = DateTime.MinValue;
                }

                Log.LogOkLowLevel("TrackingTransferChanged", "in OnSwitchTransfersSucceses raised OnSwitchUserTransfersChanged");
            }

            // Covers the transferring side: the channel was the own user's by username, but
            // someone else received it, so the own user sees a success notice with the destination
            // extension.
            if (!switchuser.Equals(OwnUser) && switchchannel.ZapUsername.Equals(OwnUser.ZapUser.Username))
            {
                OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.TransferSucceeded, destination.Extension));
            }

            Log.LogOkLowLevel("TrackingTransferChanged", "in OnSwitchTransfersSucceses");
        }

        private void m_client_OnTransferSucceeded(ZapClient sender, ChannelTransferEventArgs e)
        {
            OnTransferSuccess(e.Channel, e.Destination, e.TransferType, e.ReceivingUser);
        }

        /// <summary>
        /// Same resolve-and-refresh step as for transfer success, but before the transfer
        /// completes.
        /// </summary>
        private void OnTransferPreparing(Channel channel, Zap.Destination destination, int zapuserid, string zapusername, int receivinguser)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(channel.ZyTag, out switchchannel))
            {
                SetZapchannel(switchchannel, channel);
                OnTransferPreparing(switchchannel, destination, zapuserid, zapusername, receivinguser);
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelTransferPreparing");
        }

        /// <summary>
        /// When the announced receiver is the own user, the channel is marked as the next incoming
        /// channel. OnTransferSuccess later resets that marker for the same ZyTag. Any other
        /// receiver is only logged.
        /// </summary>
        private void OnTransferPreparing(SwitchChannel switchchannel, Zap.Destination destination, int zapuserid, string zapusername, int receivinguser)
        {
            if (!ChannelsReceived) return;

            LogOwn(switchchannel.ZapUsername, "TransferPreparing", switchchannel.ZapZyTag, destination.Extension, receivinguser);

            SwitchUser switchuser;
            GetSwitchUser(receivinguser, out switchuser);

            if (switchuser.IsOwnUser)
            {
                SetNextIncomingChannel(switchchannel.ZapZyTag);
            }
            else
                LogOwn(switchchannel.ZapUsername, "TransferPreparing got a user that wasn't own switchuser!", switchchannel.ZapZyTag, destination.Extension, receivinguser);
        }

        private void m_client_OnTransferPreparing(ZapClient sender, ChannelTransferEventArgs e)
        {
            OnTransferPreparing(e.Channel, e.Destination, e.ZapUserID, e.Username, e.ReceivingUser);
        }

        /// <summary>
        /// SetZapChannel reports whether the wrapped channel changed, and detail is requested only
        /// then, so repeated events with unchanged data send no extra requests. The reply arrives
        /// in m_client_OnChannelDetail.
        /// </summary>
        private void SetZapchannel(SwitchChannel switchchannel, Channel zapchannel)
        {
            var changed = switchchannel.SetZapChannel(zapchannel);

            if (changed)
                m_client.GetChannelDetail(zapchannel.ZyTag);
        }

        /// <summary>
        /// Failed transfers are handled entirely by HandleOnChannelTransferFailed.
        /// </summary>
        private void m_client_OnChannelTransferFailed(ZapClient sender, TransferFailedEventArgs e)
        {
            HandleOnChannelTransferFailed(e);
        }

        /// <summary>
        /// Both bridge legs are processed on their own: each leg found in the map is refreshed,
        /// gets a BridgeSuccess history entry and raises transfer notifications. Leg 1 may also
        /// become the reason code channel, and leg 2 may trigger a redirect or an ownership change
        /// for the own user.
        /// </summary>
        private void m_client_OnBridgeSucceeded(ZapClient sender, BridgedEventArgs e)
        {
            if (!ChannelsReceived) return;


            LogOwn(e.Channel1.ZapUsername, "BridgeSucceeded", e.Channel1.ZyTag, e.Channel2.ZyTag, e.Result);

            SwitchChannel switchchannelCh1;
            SwitchChannel switchchannelCh2;

            if (GetSwitchChannel(e.Channel1.ZyTag, out switchchannelCh1))
            {
                SetZapchannel(switchchannelCh1, e.Channel1);

                switchchannelCh1.AddHistory(SwitchChannelEvent.BridgeSuccess.FromEventArgs(e, switchchannelCh1, this));
                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannelCh1));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                SwitchUser switchuser = SwitchUser.Empty;
                if (GetSwitchUser(e.Channel1.ZapUsername, out switchuser))
                {
                    if (switchuser.Equals(OwnUser))
                    {
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.TransferSucceeded, e.Channel1.Receiver.Extension));

                        // Same reason-code rule as in the unlink handling, but with fewer
                        // conditions. There is no parking, Hold or direction check, and the queue
                        // comes from FirstOfferedChannel.
                        SwitchQueue switchQueue = OwnUser.FirstOfferedChannel.LastQueue;
                        if (switchQueue != null && !string.IsNullOrEmpty(switchQueue.CallReasons) && switchchannelCh1.ZapUserID == OwnUser.ZapUserID &&
                            switchchannelCh1.ZapUsername == OwnUser.ZapUser.Username && !OwnUser.FollowMe)
                        {
                            Log.LogWarningLowLevel(logId, "ReasonCode channel set (BridgeSucceeded). Channel is with reason codes has been unlinked.");
                            OwnUser.ReasonCodeChannel = switchchannelCh1;
                        }
                    }
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnBridgeSucceeded): " + e.Channel1.ZyTag);

            // Keeps leg 1 so the own-user branch below can set it as the first offered channel
            // after leg 2 is processed.
            SwitchChannel switchchannel = switchchannelCh1;
            if (GetSwitchChannel(e.Channel2.ZyTag, out switchchannelCh2))
            {
                SetZapchannel(switchchannelCh2, e.Channel2);

                switchchannelCh2.AddHistory(SwitchChannelEvent.BridgeSuccess.FromEventArgs(e, switchchannelCh2, this));
                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannelCh2));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                SwitchUser switchuser = SwitchUser.Empty;
                if (GetSwitchUser(e.Channel2.ZapUsername, out switchuser))
                {
                    if (switchuser.Equals(OwnUser))
                    {
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.TransferSucceeded, e.Channel2.Receiver.Extension));
                    }
                }

                Channel c = null;
                // Neither case runs for a callback. First case: both legs are outgoing and one
                // rings the own destination, so the own user's channels are reset and the other
                // leg is pointed at the own trunk and extension. Second case: leg 2's receiver is
                // the own destination, so leg 1 becomes the first offered channel and the own user
                // takes ownership of it.
                if (!OwnUser.FirstOfferedChannel.IsCallback && (c = GetOutboundBridgeToAgentOtherLeg(e)) != null)
                {
                    OwnUser.ResetChannels();
                    m_client.SetReceiver(c.ZyTag, OwnUser.Destination.SipTrunk, OwnUser.Destination.Extension);
                }
                else if (!OwnUser.FirstOfferedChannel.IsCallback && e.Channel2.Receiver.Equals(OwnUser.Destination.ZapDestination))
                {
                    OwnUser.ResetChannels();
                    OwnUser.SetFirstOfferedChannel(switchchannel);
                    m_client.SetOwner(new List<string> { e.Channel1.ZyTag });
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnBridgeSucceeded): " + e.Channel2.ZyTag);
        }

        /// <summary>
        /// Returns the leg opposite the one ringing the own user's destination, and only when both
        /// legs are outgoing. For example, if Channel1 is outgoing to the own destination and
        /// Channel2 is outgoing too, Channel2 is returned. In every other case the result is null.
        /// </summary>
        private Channel GetOutboundBridgeToAgentOtherLeg(BridgedEventArgs e)
        {
            if (e.Channel1.IsOutgoing && e.Channel2.IsOutgoing)
            {
                if (e.Channel1.Receiver.Equals(OwnUser.Destination.ZapDestination))
                    return e.Channel2;
                else if (e.Channel2.Receiver.Equals(OwnUser.Destination.ZapDestination))
                    return e.Channel1;
            }
            return null;
        }

        /// <summary>
        /// Only Channel1 is looked up, refreshed and given a BridgeFailed history entry. Channel2
        /// is used only in the log line.
        /// </summary>
        private void m_client_OnBridgeFailed(ZapClient sender, BridgedEventArgs e)
        {
            if (!ChannelsReceived) return;

            LogOwnWarning(e.Channel1.ZapUsername, "BridgeFailed", e.Channel1.ZyTag, e.Channel2.ZyTag, e.Result);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel1.ZyTag, out switchchannel))
            {
                SetZapchannel(switchchannel, e.Channel1);

                switchchannel.AddHistory(SwitchChannelEvent.BridgeFailed.FromEventArgs(e, this));
                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                SwitchUser switchuser = SwitchUser.Empty;
                if (GetSwitchUser(e.Channel1.ZapUsername, out switchuser))
                {
                    if (switchuser.Equals(OwnUser))
                    {
                        // As with a successful bridge, the failure notice is shown only when the
                        // channel belongs to the own user.
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.TransferFailed, e.Channel1.Receiver.Extension, e.Result));
                    }
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnBridgeSucceeded)");
        }

        /// <summary>
        /// Handles a batch of updated channels. Each known channel is refreshed and announced. If
        /// the channel sits in a queue and its owner changed, that queue's channel list is
        /// announced as well.
        /// </summary>
        private void m_client_OnChannelsUpdated(ZapClient sender, ChannelsEventArgs e)
        {
            if (!ChannelsReceived) return;

            foreach (Channel zapchannel in e.Channels)
            {
                SwitchChannel switchchannel;
                if (GetSwitchChannel(zapchannel.ZyTag, out switchchannel))
                {
                    Log.LogOkLowLevel(logId, string.Format("OnChannelsUpdated: {0} (ZapUserName = {1}, ZapUserID = {2}, ZapNumberInfoName = {3}",
                        zapchannel.ZyTag, zapchannel.ZapUsername, zapchannel.ZapUserID, switchchannel.ZapNumberInfoName));

                    SetZapchannel(switchchannel, zapchannel);
                    TaskDispatcher.OnSwitchChannelChanged(this, new SwitchChannelEventArgs(switchchannel));

                    SwitchChannelQueueLink link = switchchannel.SwitchQueueLink;

                    // An empty queue link means the channel is in no queue, so there is no queue
                    // to notify.
                    if (!link.IsEmpty && switchchannel.OwnerChanged)
                        TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(link.SwitchQueue));
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelsUpdated)");
                    // An unknown channel is skipped and the rest of the batch is still processed.
                    // The overall channels-changed event below is still raised.
                    continue;
                }

            }

            // Raised once per batch after the loop, even when no channel in the batch was known.
            TaskDispatcher.OnSwitchChannelsChanged(this);
        }

        /// <summary>
        /// Builds a new SwitchChannel and fills it from the full details. The history is converted
        /// with the server time difference. The channel is then added to the map. This handler has
        /// no ChannelsReceived check, so channels added before the initial list arrives are still
        /// registered.
        /// </summary>
        private void m_client_OnChannelAdded(ZapClient sender, ChannelDetailEventArgs e)
        {
            SwitchChannel switchchannel = new SwitchChannel(e.Channel.Channel, this);
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnChannelAdded. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));
            switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks,
                ToIEnumerable(SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)), e.Channel.Note, e.Channel.NumberInfo);
            OnChannelAdded(switchchannel);
        }


        private void m_client_OnChannelRemoved(ZapClient sender, ZyTagEventArgs e)
        {
            OnChannelRemoved(e.ZyTag);
        }

        private void OnChannelAdded(SwitchChannel switchchannel)
        {
            AddSwitchChannel(switchchannel);
        }

        /// <summary>
        /// Removal of an unknown ZyTag is ignored without logging.
        /// </summary>
        private void OnChannelRemoved(string zytag)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(zytag, out switchchannel))
                RemoveSwitchChannel(switchchannel);
        }

        /// <summary>
        /// Refreshes the channel and makes it the own user's first offered channel when its
        /// receiver is the own destination. It then updates the existing user link for the ZyTag,
        /// or creates one if none exists.
        /// </summary>
        private void OnChannelLinked(string zytag, Link link)
        {
            if (!ChannelsReceived) return;

            SwitchChannel switchchannel;
            SwitchUser switchuser = SwitchUser.Empty;

            if (GetSwitchChannel(zytag, out switchchannel))
            {
                SetZapchannel(switchchannel, link.Channel);

                if (switchchannel.ReceiverDestination == OwnUser.Destination)
                {
                    OwnUser.SetFirstOfferedChannel(switchchannel);
                }

                SwitchChannelUserLink oldlink;
                if (GetSwitchChannelUserLink(switchchannel.ZapZyTag, out oldlink))
                {
                    oldlink.SetLink(link);
                    UpdateSwitchChannelUserLink(oldlink);
                }
                else
                {
                    // A new user link is created unless the last event is a bridge of an outgoing
                    // channel that is not a callback result and whose second leg is not bound to a
                    // switch user. For example, an outgoing leg bridged to an external number gets
                    // no user link, while a channel whose last event is not a bridge always gets
                    // one.
                    SwitchChannelEvent.BridgeSuccess bridged = switchchannel.LastHistory as SwitchChannelEvent.BridgeSuccess;
                    if (bridged == null || !bridged.SwitchChannel.ZapIsOutgoing ||
                        bridged.SwitchChannel.IsCallbackResult ||
                        IsBridgeToUser(bridged))
                    {
                        AddSwitchChannelUserLink(new SwitchChannelUserLink(link, switchchannel, this));
                    }
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelLinket)");
        }

        /// <summary>
        /// Returns true when the bridge's second leg is in the map and its receiver extension
        /// resolves to a non-empty switch user. An unknown second leg gives false.
        /// </summary>
        private bool IsBridgeToUser(SwitchChannelEvent.BridgeSuccess bridged)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(bridged.ZyTag2, out switchchannel))
            {
                return !switchchannel.ReceiverDestination.ExtensionAsSwitchUser.IsEmpty;
            }
            return false;
        }

        private void m_client_OnChannelLinked(ZapClient sender, LinkEventArgs e)
        {
            OnChannelLinked(e.Link.Channel.ZyTag, e.Link);
        }

        /// <summary>
        /// Both the channel and the queue must be known. The wrapper is updated directly, without a
        /// detail request, and the channel's queue link is removed. For a hold queue, the owner is
        /// told its on-hold channels changed.
        /// </summary>
        private void m_client_OnChannelLeftQueue(ZapClient sender, ChannelLeftQueueEventArgs e)
        {
            if (!ChannelsReceived) return;

            SwitchChannel switchchannel;
            SwitchQueue switchqueue;

            if (GetSwitchChannel(e.ZyTag, out switchchannel) && GetSwitchQueue(e.Queuename, out switchqueue))
            {
                LogOwn(switchchannel.Owner.ZapUser.Username, "ChannelLeftQueue", e.ZyTag, e.Queuename);

                switchchannel.SetZapChannel(e.Channel);

                RemoveSwitchChannelQueueLink(switchchannel);

                // call channel-holds-state
                if (switchqueue.IsHoldQueue && switchchannel.HasOwner)
                {
                    switchchannel.Owner.OnSwitchChannelsOnHoldChanged(EventArgs.Empty);
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelLeftQueue)");
        }

        private void m_client_OnChannelJoinedQueue(ZapClient sender, ChannelJoinedQueueEventArgs e)
        {
            if (!ChannelsReceived) return;

            SwitchChannel switchchannel;
            SwitchQueue switchqueue;

            if (GetSwitchChannel(e.Channel.ZyTag, out switchchannel) && GetSwitchQueue(e.Queuename, out switchqueue))
            {
                SetZapchannel(switchchannel, e.Channel);
                // The link stores the reported queue position and the local time of joining. The
                // Enqueued history entry is added before the link is registered.
                SwitchChannelQueueLink link = new SwitchChannelQueueLink(switchqueue, switchchannel, e.Position, DateTime.Now, this);
                switchchannel.AddHistory(SwitchChannelEvent.Enqueued.FromEventArgs(e, link, this));
                AddSwitchChannelQueueLink(link);

                // call channel-holds-state
                if (switchqueue.IsHoldQueue && switchchannel.HasOwner)
                {
                    switchchannel.Owner.OnSwitchChannelsOnHoldChanged(EventArgs.Empty);
                }

                SwitchChannelEvent.TransferTrying transtrying;
                // callbacktrying starts as null because the second lookup is skipped through
                // short-circuiting when the TransferTrying lookup succeeds.
                SwitchChannelEvent.CallbackOfferTrying callbacktrying = null;

                // Checks whether the history entry at index 1 is a TransferTrying or a
                // CallbackOfferTrying. Only then are the transfer notifications raised.
                if (switchchannel.GetHistoryAs(1, out transtrying) || switchchannel.GetHistoryAs(1, out callbacktrying))
                {
                    TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                    TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                    SwitchUser switchuser = SwitchUser.Empty;
                    // For a transfer, the target user is resolved from trunk, extension and queue
                    // handler. For a callback offer, the destination is already a user and is
                    // announced directly.
                    if (transtrying != null && GetSwitchUser(transtrying.Destination.SipTrunk, transtrying.Destination.Extension, transtrying.SwitchChannel.ZapChannel.QueueHandler, out switchuser))
                    {
                        TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
                    }
                    else if (callbacktrying != null)
                    {
                        TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(callbacktrying.Destination));
                    }
                }
            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelJoinedQueue)");
        }

        /// <summary>
        /// An enqueue failure changes no state; it is only logged.
        /// </summary>
        private void m_client_OnChannelEnqueueFailed(ZapClient sender, ChannelErrorEventArgs e)
        {
            Log.LogWarningLowLevel(logId, "ChannelEnqueueFailed: " + e.ZyTag + ", " + e.Reason);
        }

        /// <summary>
        /// Receives replies to the detail requests from SetZapchannel and re-applies all details,
        /// including the converted history. It announces the channel and the channel list, plus
        /// transfer changes while the channel is in a transfer. When the owner changed, it also
        /// announces the last queue's channel list.
        /// </summary>
        private void m_client_OnChannelDetail(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived) return;

            SwitchChannel switchchannel;
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnChannelDetail. GetSwitchChannel ZyTag = {0}", e.Channel.Channel.ZyTag));
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnChannelDetail. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));
                switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks,
                    ToIEnumerable(SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)), e.Channel.Note, e.Channel.NumberInfo);

                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, string.Format("m_client_OnChannelDetail, ZyTag = {0}, Number = {1}, Name = {2}", e.Channel.Channel.ZyTag,
                        switchchannel.ZapNumberInfoNumber,
                        switchchannel.ZapNumberInfoName));
                }
                TaskDispatcher.OnSwitchChannelChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelsChanged(this);

                if (switchchannel.InTransfer)
                {
                    TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                    TaskDispatcher.OnSwitchChannelTransfersChanged(this);
                }

                if (switchchannel.OwnerChanged)
                {
                    TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(switchchannel.LastQueue));
                }

            }
            else
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelDetail)");
        }

        /// <summary>
        /// A server reconnect re-raises PjsipReRegister for subscribers. A disconnect, handled
        /// further below, is only logged.
        /// </summary>
        private void m_client_OnAsteriskReconected(ZapClient sender, EventArgs e)
        {
            LogOwn(OwnUser.ZapUser.Username, "AsteriskReconected", "(Received)");
            OnPjsipReRegister();
        }

        private void OnPjsipReRegister()
        {
            Log.LogOkLowLevel(logId, "OnPjsipReRegister");
            // The null-conditional call skips raising the event when there are no subscribers.
            PjsipReRegister?.Invoke(this, EventArgs.Empty);
        }

        private void m_client_OnAsteriskDisconected(ZapClient sender, FailedEventArgs e)
        {
            LogOwn(OwnUser.ZapUser.Username, "AsteriskDisconected", "(Received)");
        }

        #endregion
    }
}
