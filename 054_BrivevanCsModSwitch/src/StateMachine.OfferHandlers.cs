/*
 * Keeps the state machine's channels and users in step with client events about transfers, social,
 * mail and callback offers, callback playback, dial attempts and users or queues reported as not
 * found. Each handler first returns until the matching initial data (users, channels or queues)
 * has arrived, then finds the SwitchChannel by its ZyTag and only logs a warning when it is not in
 * the map. Offer and accept handlers rebuild the channel through SetFromDetails, whose history is
 * the client's history converted with the server time difference, sometimes with one extra event
 * added at the end by ToIEnumerable. After a change, handlers raise TaskDispatcher notifications
 * for the channel, for the whole channel list and for the users involved. State shared across
 * handlers includes OwnUser's first offered and accepted callback channels, its
 * NextIncomingChannel and the lastpick timestamp, which several failure and accept paths set back
 * to DateTime.MinValue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Windows;

using Zap;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.File;
using Brivevan.Cs.Lib.Misc;
using Brivevan.Cs.Lib.Win32;
using Ionic.Zip;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod;
using Brivevan.Cs.Lib.Controller;
using System.Windows.Controls;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch
{
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        /// <summary>
        /// Writes a line to the "Own" log only when username equals the own user's Zap username, so
        /// events for other users are dropped silently. The log type and nine arguments are joined
        /// into one line, and unused arguments print as empty fields: for example, logtype
        /// "DialTrying" with arguments "t1" and "200" gives "DialTrying: t1, 200, " followed by
        /// seven more empty fields. Because Equals is called on username, a null username throws
        /// NullReferenceException.
        /// </summary>
        private void LogOwn(string username, string logtype, object arg1, object arg2 = null, object arg3 = null, object arg4 = null, object arg5 = null, object arg6 = null, object arg7 = null, object arg8 = null, object arg9 = null)
        {
            if (username.Equals(this.OwnUser.ZapUser.Username))
            {
                Log.LogOkTopLevel("Switch/Statemachine/Own", string.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}", logtype, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9));
            }
        }

        /// <summary>
        /// Ignores reports that arrive before the user list has been received. After that it only
        /// logs, and it adds a second warning when the user is still in the map; the user entry
        /// itself is left unchanged.
        /// </summary>
        private void m_client_OnUserNotFound(ZapClient sender, ZapUserIDEventArgs e)
        {            
            if (!UsersReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, "UserNotFound: " + e.ZapUserID);
            if (HasSwitchUser(e.ZapUserID))
            {
                Log.LogWarningLowLevel(logId, "SwitchUser (" + e.ZapUserID + ") in map (OnUserNotFound)");
            }
        }

        /// <summary>
        /// Only handles events after the channel list has arrived. A client transfer event is
        /// always recorded in the Transfering state; the Offering state is not set on this path.
        /// </summary>
        private void m_client_OnTransferTrying(ZapClient sender, ChannelTransferEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            OnTransferTrying(e.Channel, e.Destination, e.TransferType, SwitchChannelEvent.TransferTrying.TransferState.Transfering, e.ReceivingUser);
        }

        /// <summary>
        /// Finds the channel by ZyTag and stores the event's Zap channel on it before recording the
        /// transfer, so checks further on, such as ZapChannel.IsOutgoing, read the latest client
        /// data.
        /// </summary>
        private void OnTransferTrying(Zap.Channel channel, Zap.Destination destination, Zap.TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, int receivinguser)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(channel.ZyTag, out switchchannel))
            {
                SetZapchannel(switchchannel, channel);
                OnTransferTrying(switchchannel, destination, transfertype, transferstate, receivinguser);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (HandleOnTransferTrying)");
            }
        }

        /// <summary>
        /// Records one transfer attempt on the channel and notifies listeners. The boolean that
        /// GetSwitchUser returns is ignored; the IsEmpty check further down decides whether user
        /// notifications are raised. forceOwnUser lets a caller mark the new event as the own
        /// user's even on an outgoing channel.
        /// </summary>
        private void OnTransferTrying(SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, int receivinguser, bool forceOwnUser = false)
        {
            SwitchUser receivingswitchuser = SwitchUser.Empty;
            GetSwitchUser(receivinguser, out receivingswitchuser);

            bool addEvent = true;
            SwitchChannelEvent.TransferTrying transfertrying;

            // Repeated reports for the same destination reuse the newest history entry instead of
            // adding one. For example, if the last entry is an Offering to destination D and a
            // Transfering to D arrives, no entry is added and its state becomes Transfering
            // without a time update; a second Offering to D in a row only refreshes the time. A
            // different destination, or a newest entry of another kind, adds a new event.
            if (switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transfertrying))
            {
                if (transfertrying.Destination.ZapDestination.Equals(destination))
                {
                    addEvent = false;
                    if (transfertrying.State == transferstate)
                    {
                        switch (transfertrying.State)
                        {
                            case SwitchChannelEvent.TransferTrying.TransferState.Offering:
                            case SwitchChannelEvent.TransferTrying.TransferState.Transfering:
                                transfertrying.UpdateDateTime();
                                break;
                        }

                    }
                    transfertrying.State = transferstate;
                }
            }

            if (addEvent)
            {
                // The last constructor argument marks the event as the own user's. It is true when
                // the channel is not outgoing and the receiver is the own user, or when
                // forceOwnUser is set; an outgoing channel offered to the own user is marked only
                // when forced.
                switchchannel.AddHistory(new SwitchChannelEvent.TransferTrying(new Destination(this, destination), transfertype, receivingswitchuser, switchchannel, (switchchannel.ChannelType != SwitchChannelCallDirection.Outgoing && receivingswitchuser.ZapUserID == OwnUser.ZapUserID) | forceOwnUser)
                {
                    State = transferstate
                });
            }

            // These channel notifications are raised whether an event was added or an existing one
            // was updated, so listeners see state-only changes as well.
            TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
            TaskDispatcher.OnSwitchChannelTransfersChanged(this);

            if (!receivingswitchuser.IsEmpty)
            {
                TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(receivingswitchuser));

                // This test uses ZapChannel.IsOutgoing, while the flag above uses the
                // SwitchChannel's ChannelType, and the two are not the same check. When the own
                // user receives a channel that the test does not treat as outgoing, that channel
                // becomes its first offered channel.
                if (receivingswitchuser.IsOwnUser && !switchchannel.ZapChannel.IsOutgoing)
                {
                    receivingswitchuser.SetFirstOfferedChannel(switchchannel);
                }

                Log.LogOkLowLevel("TrackingTransferChanged", "in OnTransferTrying raised OnSwitchUserTransfersChanged");

                SwitchChannelEvent.TransferTrying deeperTransferTrying;
                // When the TransferTrying at history index 1 names a different user than the
                // current receiver, that user is notified too, so both users named in the transfer
                // history refresh their transfer lists.
                if (switchchannel.GetHistoryAs<SwitchChannelEvent.TransferTrying>(1, out deeperTransferTrying))
                {
                    if (!deeperTransferTrying.SwitchUser.Equals(receivingswitchuser))
                    {
                        TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(deeperTransferTrying.SwitchUser));
                        Log.LogOkLowLevel("TrackingTransferChanged", "in OnTransferTrying raised OnSwitchUserTransfersChanged Special");
                    }
                }
            }
        }

        /// <summary>
        /// Handles an incoming social offer. The channel is rebuilt only when both the channel (by
        /// ZyTag) and the offered user (by Zap user id) are found; if the user is missing, nothing
        /// is changed and only a warning is logged.
        /// </summary>
        private void OnSocialOffer(OfferEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            LogOwn(OwnUser.Username, "SocialOffer", e.Channel.Channel.ZyTag);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                SwitchUser switchuser;
                if (GetSwitchUser(e.Channel.Channel.ZapUserID, out switchuser))
                {
                    if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("OnSocialOffer. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                    // Replaces the channel's details and history with the server's view. No extra
                    // events are passed here, so ToIEnumerable yields only the converted history.
                    switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                                                 SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)),
                                                 e.Channel.Note, e.Channel.NumberInfo);

                    TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                    TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                    // The offered user is notified first; the check below then notifies the user
                    // from the TransferTrying at history index 1 if it differs from the offered
                    // user.
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));

                    SwitchChannelEvent.TransferTrying deeperTransferTrying;
                    if (switchchannel.GetHistoryAs<SwitchChannelEvent.TransferTrying>(1, out deeperTransferTrying))
                    {
                        if (!deeperTransferTrying.SwitchUser.Equals(switchuser))
                        {
                            TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(deeperTransferTrying.SwitchUser));
                        }
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("SwitchUser (zapid:{0}) not in map (OnSocialOffer)", e.Channel.Channel.ZapUserID));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnSocialOffer)");
            }
        }

        /// <summary>
        /// Handles a failed transfer after channels have arrived: it stores the newest Zap channel,
        /// adds a TransferFailed entry and notifies listeners. It also removes the chat for the own
        /// user's waiting social or mail offers, and for failures of the own user's own transfers
        /// it gives feedback.
        /// </summary>
        private void HandleOnChannelTransferFailed(TransferFailedEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, "ChannelTransferFailed: " + e.ZyTag + ", " + e.Result + "(" + e.SipResponse + ")");
            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.ZyTag, out switchchannel))
            {
                SetZapchannel(switchchannel, e.Channel);
                SwitchChannelEvent.TransferFailed transferfailed = SwitchChannelEvent.TransferFailed.FromEventArgs(e, this);
                switchchannel.AddHistory(transferfailed);
                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
                // The user notification is raised only when the receiving user is found.
                // receiveruser is still compared with OwnUser below whatever the lookup returned.
                SwitchUser receiveruser = SwitchUser.Empty;
                if (GetSwitchUser(e.ReceivingUser, out receiveruser))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(receiveruser));
                }

                // A failed transfer to the own user of a channel still waiting as a social or mail
                // offer takes that channel out of the chat through ChatRemove.
                if (receiveruser.Equals(OwnUser) && (switchchannel.ZapChannel.ChannelType == ChannelType.OfferingWaitIncomingSocial ||
                                                     switchchannel.ZapChannel.ChannelType == ChannelType.OfferingWaitIncomingMail))
                {
                    ChatRemove(switchchannel);
                }

                // The rest runs only when the own user started the failed transfer.
                if (e.Username.Equals(OwnUser.ZapUser.Username))
                {
                    // Clears NextIncomingChannel only if it points at this channel (see
                    // ResetNextIncomingChannel), and sets lastpick back to DateTime.MinValue, as
                    // the mail offer failure and own-user mail accept paths also do.
                    ResetNextIncomingChannel(switchchannel.ZapZyTag);
                    lastpick = DateTime.MinValue;

                    // A message box is shown only when all of these hold: the own user is not
                    // Busy, the TransferTrying at history index 1 is addressed to the own user's
                    // extension, and its type is Offer. Any other transfer type, or a missing
                    // entry, leaves the flag false.
                    bool showInformMessageboxes = false;
                    if (OwnUser.State != SwitchUserState.Busy)
                    {
                        SwitchChannelEvent.TransferTrying transfertrying;
                        if (switchchannel.GetHistoryAs<SwitchChannelEvent.TransferTrying>(1, out transfertrying))
                        {
                            if (transfertrying.Destination.ExtensionAsSwitchUser.IsOwnUser)
                            {
                                switch (transfertrying.TransferType)
                                {
                                    case TransferType.Offer:
                                        showInformMessageboxes = true;
                                        break;
                                }
                            }
                        }
                    }

                    if (showInformMessageboxes)
                    {
                        // The SIP response is added after the translated result when one is
                        // present. For example, extension 201 with SIP response "486" gives
                        // "<TransferFailed text> 201 (<translated result> - 486)"; without a
                        // response the text ends at the translated result.
                        if (!string.IsNullOrEmpty(e.SipResponse))
                        {
                            MdiMessageBox.Show(string.Format("{0} {1} ({2} - {3})", m_langconfig.TransferFailed, e.Destination.Extension, m_statustranslator.GetString(e.Result, e.SipResponse), e.SipResponse), m_langconfig.TransferTrying, 5.0);
                        }
                        else
                        {
                            MdiMessageBox.Show(string.Format("{0} {1} ({2})", m_langconfig.TransferFailed, e.Destination.Extension, m_statustranslator.GetString(e.Result, e.SipResponse)), m_langconfig.TransferTrying, 5.0);
                        }
                    }

                    // The action info line is sent for each of the own user's failures, even when
                    // no message box was shown. It is translated from e.Result alone, with no SIP
                    // response.
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1} ({2})", m_langconfig.TransferFailed, e.Destination.Extension, m_statustranslator.GetString(e.Result)));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelTransferFailed)");
            }
        }

        /// <summary>
        /// Clears NextIncomingChannel only when zyTag matches the current value or is the literal
        /// "Outbound"; any other tag leaves it as it is. For example, with NextIncomingChannel "A",
        /// a reset with "B" does nothing, while a reset with "A" or "Outbound" sets it to
        /// string.Empty.
        /// </summary>
        private void ResetNextIncomingChannel(string zyTag)
        {
            Log.LogOkLowLevel(logId, string.Format("ResetNextIncomingChannel : {0}", zyTag));

            if (zyTag == OwnUser.NextIncomingChannel || 
                zyTag == "Outbound")
            {
                OwnUser.NextIncomingChannel = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the reset, this overwrites NextIncomingChannel with no check on its current
        /// value.
        /// </summary>
        private void SetNextIncomingChannel(string zyTag)
        {
            Log.LogOkLowLevel(logId, string.Format("SetNextIncomingChannel : {0}", zyTag));
            OwnUser.NextIncomingChannel = zyTag;
        }

        /// <summary>
        /// Joins the converted history with optional extra events, in that order, lazily: nothing
        /// is read until the consumer enumerates. An extra event passed here, such as
        /// CallbackOfferTrying, therefore always comes after all of the server's history entries.
        /// </summary>
        private IEnumerable<SwitchChannelEvent> ToIEnumerable(IEnumerable<SwitchChannelEvent> events, params SwitchChannelEvent[] args)
        {
            foreach (SwitchChannelEvent e in events)
            {
                yield return e;
            }

            foreach (SwitchChannelEvent e in args)
            {
                yield return e;
            }
        }

        /// <summary>
        /// Handles an accepted callback once channels have arrived. Unlike the offer handlers, it
        /// does not rebuild the channel from details; it only records the channel on the own user
        /// when the own user accepted it, and it raises channel notifications in every case where
        /// the channel is found.
        /// </summary>
        private void m_client_OnCallbackAccepted(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                if (OwnUser.ZapUserID.Equals(e.Channel.Channel.ZapUserID))
                {
                    LogOwn(OwnUser.Username, "CallbackAccepted", e.Channel.Channel.ZyTag);

                    // Stores the channel as the own user's accepted callback channel and notifies
                    // the own user; callbacks accepted by other users change no user state here.
                    OwnUser.SetAcceptedCallbackChannel(switchchannel);
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(OwnUser));
                }

                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
            }
            else
            {
                Log.LogWarningLowLevel("Switch/Statemachine", "SwitchChannel not in map (OnCallbackAccepted)");
            }
        }

        /// <summary>
        /// Follows the same path as the social offer handler, but adds a CallbackOfferTrying event
        /// for the offered user after the converted history. That extra entry is part of what
        /// SetFromDetails receives.
        /// </summary>
        private void m_client_OnCallbackOffer(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            LogOwn(OwnUser.Username, "CallbackOffer", e.Channel.Channel.ZyTag);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                SwitchUser  switchuser;
                if (GetSwitchUser(e.Channel.Channel.ZapUserID, out switchuser))
                {
                    if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnCallbackOffer. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                    switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                        SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif),
                        new SwitchChannelEvent.CallbackOfferTrying(switchuser, switchchannel)), e.Channel.Note, e.Channel.NumberInfo);

                    TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                    TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));

                    SwitchChannelEvent.TransferTrying deeperTransferTrying;
                    if (switchchannel.GetHistoryAs<SwitchChannelEvent.TransferTrying>(1, out deeperTransferTrying))
                    {
                        if (!deeperTransferTrying.SwitchUser.Equals(switchuser))
                        {
                            TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(deeperTransferTrying.SwitchUser));
                        }
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("SwitchUser (zapid:{0}) not in map (OnCallbackOffer)", e.Channel.Channel.ZapUserID));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnCallbackOffer)");
            }
        }

        /// <summary>
        /// Handles a failed callback offer once channels have arrived. No user lookup is done: the
        /// added CallbackOfferFailed event and the user notification are both given OwnUser,
        /// whatever user the channel reports.
        /// </summary>
        private void m_client_OnCallbackOfferFailed(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, "CallbackOfferFailed: " + e.Channel.Channel.ZyTag);

            SwitchChannel switchChannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchChannel))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnCallbackOfferFailed. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                switchChannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                    SwitchChannelEvent.FromChannelEvent(switchChannel, e.Channel.History, this, serverTime.ServerTimeDif),
                    new SwitchChannelEvent.CallbackOfferFailed(OwnUser, switchChannel)), e.Channel.Note, e.Channel.NumberInfo);

                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchChannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
                SwitchUser callerUser = OwnUser;
                TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(callerUser));
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnCallbackOfferFailed)");
            }
        }

        /// <summary>
        /// Adds a listening entry to the channel's history once channels have arrived. No
        /// TaskDispatcher notification is raised here, so listeners see the entry only after a
        /// later change notification.
        /// </summary>
        private void m_client_OnCallbackListenPlaying(ZapClient sender, CallbackListenEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, string.Format("CallbackListenPlaying: ZyTag = {0}", e.Channel.ZyTag));

            SwitchChannel switchChannel;
            if (GetSwitchChannel(e.Channel.ZyTag, out switchChannel))
            {
                switchChannel.AddHistory(SwitchChannelEvent.CallbackOfferListening.FromEventArgs(switchChannel, this));
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnCallbackListenPlaying)");
            }
        }

        /// <summary>
        /// Follows the same steps as the social offer handler: the channel is rebuilt only when the
        /// channel and the offered user are both found, then the channel, the offered user and a
        /// differing user from the TransferTrying at history index 1 are notified.
        /// </summary>
        private void m_client_OnMailOffer(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            LogOwn(OwnUser.Username, "MailOffer", e.Channel.Channel.ZyTag);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                SwitchUser switchuser;
                if (GetSwitchUser(e.Channel.Channel.ZapUserID, out switchuser))
                {
                    if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnMailOffer. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                    switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                                                 SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)),
                                                 e.Channel.Note, e.Channel.NumberInfo);

                    TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                    TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));

                    SwitchChannelEvent.TransferTrying deeperTransferTrying;
                    if (switchchannel.GetHistoryAs<SwitchChannelEvent.TransferTrying>(1, out deeperTransferTrying))
                    {
                        if (!deeperTransferTrying.SwitchUser.Equals(switchuser))
                        {
                            TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(deeperTransferTrying.SwitchUser));
                        }
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("SwitchUser (zapid:{0}) not in map (OnMailOffer)", e.Channel.Channel.ZapUserID));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnMailOffer)");
            }
        }

        /// <summary>
        /// Works like the callback offer failure: it appends a CallbackOfferFailed event and
        /// notifies OwnUser. It also sets lastpick back to DateTime.MinValue.
        /// </summary>
        private void m_client_OnMailOfferFailed(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, "MailOfferFailed: " + e.Channel.Channel.ZyTag);

            SwitchChannel switchChannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchChannel))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnMailOfferFailed. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                switchChannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                    SwitchChannelEvent.FromChannelEvent(switchChannel, e.Channel.History, this, serverTime.ServerTimeDif), 
                    new SwitchChannelEvent.CallbackOfferFailed(OwnUser, switchChannel)), e.Channel.Note, e.Channel.NumberInfo);
                lastpick = DateTime.MinValue;
                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchChannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
                SwitchUser callerUser = OwnUser;
                TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(callerUser));
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnMailOfferFailed)");
            }
        }

        /// <summary>
        /// Handles an accepted mail once channels have arrived. The channel is always rebuilt from
        /// details first, so the branch below and the listeners read the accepted state.
        /// </summary>
        private void m_client_OnMailAccepted(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnMailAccepted. GetSwitchChannel ZyTag = {0}", e.Channel.Channel.ZyTag));

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnMailAccepted. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                                             SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)),
                                             e.Channel.Note, e.Channel.NumberInfo);

                // When the own user accepted the mail, lastpick is reset, the channel becomes its
                // first offered channel and the own user is notified. Otherwise the channel's
                // queue, reached through SwitchQueueLink, is told its channel list changed.
                if (OwnUser.ZapUserID.Equals(e.Channel.Channel.ZapUserID))
                {
                    LogOwn(OwnUser.Username, "MailAccepted", e.Channel.Channel.ZyTag);

                    lastpick = DateTime.MinValue;
                    OwnUser.SetFirstOfferedChannel(switchchannel);
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(OwnUser));
                }
                else
                {
                    TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(switchchannel.SwitchQueueLink.SwitchQueue));
                }

                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
            }
            else
            {
                Log.LogWarningLowLevel("Switch/Statemachine", "SwitchChannel not in map (MailAccepted)");
            }
        }

        private void m_cleint_OnMailServerDisconnected(ZapClient sender, EventArgs e)
        {
        }

        private void m_client_OnMailServerReconnected(ZapClient sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same as the mail accept handler, except that lastpick is not reset when the own user
        /// accepts.
        /// </summary>
        private void m_client_OnSocialAccepted(ZapClient sender, ChannelDetailEventArgs e)
        {
            if (!ChannelsReceived)
            {
                return;
            }

            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnSocialAccepted. GetSwitchChannel ZyTag = {0}", e.Channel.Channel.ZyTag));

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel))
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("m_client_OnSocialAccepted. SetFromDetails ZapId = {0}, ZyTag = {1}", e.Channel.Channel.ZapUserID, e.Channel.Channel.ZyTag));

                switchchannel.SetFromDetails(e.Channel.Channel, e.Channel.LastLinks, ToIEnumerable(
                                             SwitchChannelEvent.FromChannelEvent(switchchannel, e.Channel.History, this, serverTime.ServerTimeDif)),
                                             e.Channel.Note, e.Channel.NumberInfo);

                if (OwnUser.ZapUserID.Equals(e.Channel.Channel.ZapUserID))
                {
                    LogOwn(OwnUser.Username, "SocialAccepted", e.Channel.Channel.ZyTag);

                    OwnUser.SetFirstOfferedChannel(switchchannel);
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(OwnUser));
                }
                else
                {
                    TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(switchchannel.SwitchQueueLink.SwitchQueue));
                }

                TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
                TaskDispatcher.OnSwitchChannelTransfersChanged(this);
            }
            else
            {
                Log.LogWarningLowLevel("Switch/Statemachine", "SwitchChannel not in map (SocialAccepted)");
            }
        }

        /// <summary>
        /// Ignores reports that arrive before the queue list has been received. After that it only
        /// logs, with an extra warning when the queue is still in the map; the map is not changed.
        /// </summary>
        private void m_client_OnQueueNotFound(ZapClient sender, QueuenameEventArgs e)
        {
            if (!QueuesReceived)
            {
                return;
            }

            Log.LogWarningLowLevel(logId, "QueueNotFound: " + e.Queuename);
            if (HasSwitchQueue(e.Queuename))
            {
                Log.LogWarningLowLevel(logId, "SwitchQueue in map (OnQueueNotFound)");
            }
        }

        /// <summary>
        /// Needs both the user list and the channel list, so either one missing drops the event.
        /// </summary>
        private void m_client_OnDialTrying(ZapClient sender, ChannelDialEventArgs e)
        {
            if (!UsersReceived)
            {
                return;
            }

            if (!ChannelsReceived)
            {
                return;
            }

            // Logs to the Own log only when the dialing user is the own user, because LogOwn
            // compares e.Username.
            LogOwn(e.Username, "DialTrying", e.Channel.ZyTag, e.Destination.Extension);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.ZyTag, out switchchannel))
            {
                // Stores the newest Zap channel and adds a DialTrying entry before notifying, so
                // listeners read the updated history.
                SetZapchannel(switchchannel, e.Channel);
                switchchannel.AddHistory(SwitchChannelEvent.DialTrying.FromEventArgs(e, this));
                // switchuser is reused for two lookups: the origin user (e.ZapUserID) and then the
                // receiving user (e.ReceivingUser). Each one found is notified separately, so a
                // user who is both is notified twice, and each one missing only logs its trunk and
                // extension.
                SwitchUser switchuser;
                if (GetSwitchUser(e.ZapUserID, out switchuser))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "SwitchUser (Origination: " + e.Origination.SipTrunk + "/" + e.Origination.Extension + ") not in map (OnDialTrying)");
                }

                if (GetSwitchUser(e.ReceivingUser, out switchuser))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "SwitchUser (Destination: " + e.Destination.SipTrunk + "/" + e.Destination.Extension + ") not in map (OnDialTrying)");
                }

                // Only the own user's dial attempts produce an action info line with the
                // destination extension.
                if (e.Username.Equals(this.OwnUser.ZapUser.Username))
                {
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.DialTrying, e.Destination.Extension));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnDialTrying)");
            }
        }
    }
}
