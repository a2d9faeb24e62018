/*
 * Reacts to events from a ZapClient connection: dial results, user logins, logouts and updates,
 * queue lists and details, queue subscriptions, links between channels and users, and the
 * connection opening or closing. Each handler looks up the matching SwitchChannel, SwitchUser or
 * SwitchQueue by ZyTag, username or queue name, updates it, and raises change notifications
 * through TaskDispatcher. Many handlers return early until the received flags for users, channels
 * or queues are set, so incremental events only take effect once the initial data is in place.
 * Receiving the queue list sets the queue flag and requests queue detail, and SetQueue uses that
 * detail to rebuild each queue's channel links and subscribers. On close, ClearAll empties every
 * map and resets the three received fields, while ReConnect schedules at most one delayed Connect
 * on the thread pool.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.EventArgs;
using Brivevan.Cs.Lib.Data.Media;
using Brivevan.Cs.Lib.Win32.Input;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.Data;
using Brivevan.Cs.Mod.User.Data.EventArgs;
using Zap;
using Brivevan.Cs.Mod.Switch.Data;
using Brivevan.Cs.Mod.Switch.Data.Common;
using Brivevan.Cs.Mod.Switch.Data.EventArgs;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using System.Windows.Interop;
using System.Windows.Media;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook.Monitoring;
using Brivevan.Cs.Mod.Operator.Data;
using Brivevan.Cs.Mod.Operator.Data.EventArgs;
using Brivevan.Cs.Mod.User.Data.Common;
using Brivevan.Cs.Mod.User.Data.Status;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Definiert das Verhalten der Switch-Core-States
    /// </summary>
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        #region INTERNAL SWITCH COMMANDS

        /// <summary>
        /// Finds the channel by ZyTag, stores the server's channel data, records a DialFailed
        /// history entry and drops the channel's user link before notifying the owner and the
        /// receiving user that their transfers changed. Only a dial whose username matches the own
        /// user also resets the next incoming channel and produces visible feedback. Dials by other
        /// users update the state silently.
        /// </summary>
        private void m_client_OnDialFailed(ZapClient sender, DialFailedEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "DialFailed: , " + e.ZyTag + ", " + e.Result + "(" + e.SipResponse + ")", null);
            SwitchChannel c;
            if (GetSwitchChannel(e.ZyTag, out c))
            {
                SetZapchannel(c, e.Channel);
                c.AddHistory(SwitchChannelEvent.DialFailed.FromEventArgs(e, this));
                // Runs before both transfer notifications below, so the link is already gone when
                // they are raised.
                RemoveSwitchChannelUserLink(c);

                if (c.HasOwner)
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(c.Owner));
                }

                SwitchUser u;
                if (GetSwitchUser(e.ReceivingUser, out u))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(u));
                }

                if (e.Username.Equals(OwnUser.ZapUser.Username))
                {
                    ResetNextIncomingChannel("Outbound");

                    // The branch order decides the text. The USER_BUSY and NO_RING_TIMEOUT results
                    // win over any SIP text. A response starting with "SIP 404" maps to the
                    // unknown-number text. Any other non-empty response is shown verbatim, and
                    // otherwise only the extension is shown. For example, an unlisted result with
                    // SipResponse "SIP 404 Not Found" for extension 123 shows "DialFailed 123 -
                    // UnknownNumber" using the configured texts.
                    if (e.Result == ChannelTransferResult.USER_BUSY)
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show(string.Format("{0} {1} - {2}", m_langconfig.DialFailed, e.Destination.Extension, m_langconfig.Busy), m_langconfig.DialTrying, 5.0d);
                    }
                    else if (e.Result == ChannelTransferResult.NO_RING_TIMEOUT)
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show(string.Format("{0} {1} - {2}", m_langconfig.DialFailed, e.Destination.Extension, m_langconfig.NotAnswered), m_langconfig.DialTrying, 5.0d);
                    }
                    else if (e.SipResponse != null && e.SipResponse.StartsWith("SIP 404"))
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show(string.Format("{0} {1} - {2}", m_langconfig.DialFailed, e.Destination.Extension, m_langconfig.UnknownNumber), m_langconfig.DialTrying, 5.0d);
                    }
                    else if (!string.IsNullOrEmpty(e.SipResponse))
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show(string.Format("{0} {1} - {2}", m_langconfig.DialFailed, e.Destination.Extension, e.SipResponse), m_langconfig.DialTrying, 5.0d);
                    }
                    else
                    {
                        Brivevan.Cs.Mod.Form.MdiMessageBox.Show(string.Format("{0} {1}", m_langconfig.DialFailed, e.Destination.Extension), m_langconfig.DialTrying, 5.0d);
                    }

                    // Always sent for the own user's failure, after the message box, with the
                    // result's enum name in parentheses, e.g. "DialFailed 123 (USER_BUSY)".
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1} ({2})", m_langconfig.DialFailed, e.Destination.Extension, e.Result.ToString()));
                }
            }
        }

        /// <summary>
        /// Drops the event until channels have been received. Otherwise it follows the same path as
        /// a failed dial, but keeps the channel's user link and reports success only through the
        /// action info for the own user.
        /// </summary>
        private void m_client_OnDialSucceeded(ZapClient sender, ChannelDialEventArgs e)
        {
            if (!ChannelsReceived) { return; }

            LogOwn(e.Username, "DialSucceeded", e.Channel.ZyTag, e.Destination.Extension);

            SwitchChannel c;
            if (GetSwitchChannel(e.ZyTag, out c))
            {
                SetZapchannel(c, e.Channel);
                c.AddHistory(SwitchChannelEvent.DialSuccess.FromEventArgs(e, this));
                if (c.HasOwner)
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(c.Owner));
                }

                SwitchUser u;
                if (GetSwitchUser(e.ReceivingUser, out u))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(u));
                }

                if (e.Username.Equals(OwnUser.ZapUser.Username))
                {
                    ResetNextIncomingChannel("Outbound");
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.DialSucceeded, e.Destination.Extension));
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnDialSucceeded)", null);
            }
        }

        /// <summary>
        /// Marks the channel as the next incoming one when the receiving user is the own user. It
        /// then notifies the originating user, found by ZapUserID rather than username. When the
        /// originator is the own user, it raises the outgoing before-channel event and appends the
        /// Dial action state.
        /// </summary>
        private void m_client_OnDialFromTrying(ZapClient sender, ChannelDialEventArgs e)
        {
            LogOwn(e.Username, "DialFromTrying", e.Channel.ZyTag, e.Destination.Extension);

            SwitchChannel c;
            if (GetSwitchChannel(e.ZyTag, out c))
            {
                SetZapchannel(c, e.Channel);
                c.AddHistory(SwitchChannelEvent.DialFromTrying.FromEventArgs(e, this));
                SwitchUser u;
                if (GetSwitchUser(e.ReceivingUser, out u))
                {
                    if (u.IsOwnUser)
                    {
                        // Passes the channel's own ZapZyTag rather than the tag from the event
                        // arguments.
                        SetNextIncomingChannel(c.ZapZyTag);
                    }
                }

                // Reuses u for a second lookup, this time for the originating user. If that user
                // is unknown, the warning names the origination trunk and extension.
                if (GetSwitchUser(e.ZapUserID, out u))
                {
                    TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(u));
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (Origination: " + e.Origination.SipTrunk + "/" + e.Origination.Extension + ") not in map (OnDialFromTrying)", null);
                }

                if (e.ZapUserID == ownuserproxy.OwnUser.ZapUserID)
                {
                    // Builds outgoing-direction arguments from the dialled extension and the
                    // CheckCallerNumberPick setting. These reach OwnUser's before-channel
                    // listeners before the Dial state is appended.
                    BeforeSwitchChannelEventArgs forChannel = BeforeSwitchChannelEventArgs.FromExtension(e.Destination.Extension, Config.CheckCallerNumberPick, SwitchChannelCallDirection.Outgoing);
                    ownuserproxy.OwnUser.OnBeforeSwitchChannel(forChannel);
                    AppendActionState(StateAction.Dial);
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnDialTrying)", null);
            }
        }

        private void m_client_OnDialFromRinging(ZapClient sender, ChannelDialEventArgs e)
        {
            // not implemented
        }

        private void m_client_OnDialRinging(ZapClient sender, ChannelDialEventArgs e)
        {
            // not implemented
        }

        /// <summary>
        /// Handles the server reporting an unknown ZyTag. If the tag is still in the switch channel
        /// map, the handler only logs it. If the tag is pending in the chat accept map and a
        /// channel is stored for it, ChatHandled runs on that channel.
        /// </summary>
        private void m_client_OnChannelNotFound(ZapClient sender, ZyTagEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "ChannelNotFound: " + e.ZyTag, null);

            if (SwitchChannelExists(e.ZyTag))
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel in map (OnChannelNotFound)", null);
            }

            SwitchChannel c = SwitchChannel.Empty;
            bool found = false;

            // The channel map lock is only taken while the accept map lock is held, so both are
            // acquired in this order.
            using (ZyLock.Lock(m_chat_accept_map, "-"))
            {
                if (m_chat_accept_map.ContainsKey(e.ZyTag))
                {
                    using (ZyLock.Lock(m_chat_accept_map_channels, "-"))
                    {
                        if (m_chat_accept_map_channels.TryGetValue(e.ZyTag, out c))
                        {
                            found = true;
                        }
                    }
                }
            }

            // ChatHandled runs after both locks have been released.
            if (found)
            {
                ChatHandled(c);
            }
        }

        /// <summary>
        /// A server reload is only logged and changes no state.
        /// </summary>
        private void m_client_OnAsteriskReloadet(ZapClient sender, EventArgs e)
        {
            LogOwn(OwnUser.ZapUser.Username, "AsteriskReloaded", "OK");
        }

        #endregion

        #region INTERNAL COMSERVER COMMANDS

        /// <summary>
        /// Closes the connection first. Then, under _reconnectlock, it schedules a reconnect only
        /// when _reconnectcounter is 0. The counter goes from 0 to 1 when the work item is queued
        /// and back to 0 after BeginConnect's Connect returns. Further calls in between therefore
        /// close the connection again but schedule nothing.
        /// </summary>
        private void ReConnect()
        {
            Lib.Data.Log.LogWarningLowLevel(logId, "Switch.StateMachine.ReConnect", null);
            Close();
            using (ZyLock.Lock(_reconnectlock, "-"))
            {
                if (_reconnectcounter == 0)
                {
                    _reconnectcounter++;

                    OnClientActionInfo(ClientInfoEventArgs.Format("{0}", m_langconfig.Reconnecting));
                    ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(BeginConnect));
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and waits 3000 ms before connecting. The counter is
        /// decremented only after Connect returns, which allows the next ReConnect to schedule
        /// again.
        /// </summary>
        private void BeginConnect()
        {
            Thread.Sleep(3000);
            Connect();
            _reconnectcounter--;
        }

        #endregion

        #region INTERNAL ZAP EVENTS

        /// <summary>
        /// Replaces the whole set of queue subscriptions for one user. The list is built first and
        /// applied in one call. If any queue name is unknown, the handler logs it and returns
        /// without applying anything, so the user keeps the previous set. For example,
        /// subscriptions to A and B, where B is unknown, change nothing.
        /// </summary>
        private void m_client_OnUserSubscriptions(ZapClient sender, UserSubscriptionsEventArgs e)
        {
            if (!UsersReceived) { return; }

            SwitchUser u;
            if (GetSwitchUser(e.Username, out u))
            {
                List<SwitchQueueUserSubscription> m_subscriptions = new List<SwitchQueueUserSubscription>();
                {
                    foreach (QueueSubscription subscribe in e.Subscriptions)
                    {
                        SwitchQueue q;
                        if (GetSwitchQueue(subscribe.Queuename, out q))
                        {
                            m_subscriptions.Add(new SwitchQueueUserSubscription(q, u, Transform(subscribe.Type)));
                        }
                        else
                        {
                            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + subscribe.Queuename + ") not in map (OnUserSubscriptions)", null);
                            return;
                        }
                    }
                }

                SetSwitchUserSubscriptions(u, m_subscriptions);
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + e.Username + ") not in map (OnUserSubscriptions)", null);
            }
        }

        /// <summary>
        /// Logs the user's state, work state, mode, destination and chat, mail and social fields,
        /// then hands the server's user data to UpdateSwitchUser.
        /// </summary>
        private void m_client_OnUserUpdated(ZapClient sender, ZapUserEventArgs e)
        {
            if (!UsersReceived) { return; }

            LogOwn(OwnUser.ZapUser.Username, "UserUpdated", e.User.Username, e.User.State, e.User.WorkState, e.User.Mode,
                e.User.Destination.Extension, e.User.ChatState, e.User.ChatUri, e.User.MailState, e.User.SocialState);

            SwitchUser u;
            if (GetSwitchUser(e.User.Username, out u))
            {
                UpdateSwitchUser(u, e.User);
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + e.User.Username + ") not in map (OnUserUpdated)", null);
            }
        }

        /// <summary>
        /// Removes the user only when the ZapUserID matches. A logout for a different session under
        /// the same username leaves the current entry in place.
        /// </summary>
        private void m_client_OnUserLoggedOut(ZapClient sender, ZapUserEventArgs e)
        {
            if (!UsersReceived) { return; }

            LogOwn(OwnUser.ZapUser.Username, "UserLoggedOut", e.User.Username);

            SwitchUser u;
            if (GetSwitchUser(e.User.Username, out u))
            {
                if (u.ZapUserID == e.User.ZapUserID)
                {
                    RemoveSwitchUser(u);
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + e.User.Username + ") not in map (OnUserLoggedOut), Reconnect", null);
            }
        }

        /// <summary>
        /// Creates a new SwitchUser unless the username maps to an entry equal to OwnUser. The
        /// create arguments are raised through OnZapUserLoggedIn before ToSwitchUser builds the
        /// user, so listeners see them first. Unlike the other user handlers, this one is not gated
        /// on the users-received flag.
        /// </summary>
        private void m_client_OnUserLoggedIn(ZapClient sender, ZapUserEventArgs e)
        {
            SwitchUser u;
            if (!GetSwitchUser(e.User.Username, out u) || !u.Equals(OwnUser))
            {
                SwitchUserCreateEventArgs args = new SwitchUserCreateEventArgs(e.User, this);
                OnZapUserLoggedIn(args);
                AddSwitchUser(args.ToSwitchUser());
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "OnUserLoggedIn: Other user with same username (" + e.User.Username + ") has logged in", null);
            }
        }

        private void m_client_OnUpdateChannelFailed(ZapClient sender, ChannelErrorEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "UpdateChannelFailed: " + e.Reason, null);
        }

        /// <summary>
        /// Ignores the event when the user's ZapUserID differs from the event's. Queues not found
        /// in the map are skipped one by one rather than aborting the loop.
        /// </summary>
        private void m_client_OnSubscriptionRemoved(ZapClient sender, UserSubscriptionsEventArgs e)
        {
            if (!UsersReceived) { return; }

            SwitchUser u;
            if (GetSwitchUser(e.Username, out u))
            {
                if (u.ZapUserID != e.ZapUserID) { return; }

                SwitchQueue q;
                foreach (QueueSubscription subscribe in e.Subscriptions)
                {
                    if (GetSwitchQueue(subscribe.Queuename, out q))
                    {
                        // For the own user, the queue's entry in the pending unsubscriptions is
                        // removed before the subscription itself is removed.
                        if (u.IsOwnUser)
                        {
                            _pendingqueueunsubscriptions.Remove(subscribe.Queuename);
                        }
                        RemoveSwitchUserSubscription(u, q);
                    }
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + e.Username + ") not in map (OnUserSubscriptionRemoved)", null);
            }
        }

        /// <summary>
        /// Adds each reported subscription for a known user, skipping unknown queues, and does not
        /// compare ZapUserIDs. For the own user, each queue is removed from the pending
        /// subscriptions. For an unknown user, only supervisor access produces a warning.
        /// </summary>
        private void m_client_OnSubscriptionAdded(ZapClient sender, UserSubscriptionsEventArgs e)
        {
            if (!UsersReceived) { return; }

            SwitchUser u;
            if (GetSwitchUser(e.Username, out u))
            {
                SwitchQueue q;
                foreach (QueueSubscription subscribe in e.Subscriptions)
                {
                    if (GetSwitchQueue(subscribe.Queuename, out q))
                    {
                        if (u.IsOwnUser)
                        {
                            _pendingqueuesubscriptions.Remove(subscribe.Queuename);
                        }
                        AddSwitchUserSubscription(new SwitchQueueUserSubscription(q, u, Transform(subscribe.Type)));
                    }
                }
            }
            else
            {
                if (e.User.Access == AccessLevel.USER)
                {
                }
                else if (e.User.Access == AccessLevel.SUPERVISOR)
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + e.Username + ") not in map (OnSubscriptionAdded)", null);
                }
            }
        }

        /// <summary>
        /// Replaces the full subscriber list of one queue and needs both users and queues to have
        /// been received. A single unknown user aborts the handler before
        /// SetSwitchQueueSubscribers, so the queue keeps its old subscribers.
        /// </summary>
        private void m_client_OnQueueSubscriptions(ZapClient sender, QueueSubscriptionsEventArgs e)
        {
            if (!UsersReceived) { return; }
            if (!QueuesReceived) { return; }

            SwitchQueue q;
            if (GetSwitchQueue(e.Queuename, out q))
            {
                List<SwitchQueueUserSubscription> m_subscriptions = new List<SwitchQueueUserSubscription>();
                foreach (UserSubscription i in e.Subscriptions)
                {
                    SwitchUser u;
                    if (GetSwitchUser(i.User.Username, out u))
                    {
                        m_subscriptions.Add(new SwitchQueueUserSubscription(q, u, Transform(i.Type)));
                    }
                    else
                    {
                        Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + i.User.Username + ") not in map (OnQueueSubscriptions)", null);
                        return;
                    }
                }

                SetSwitchQueueSubscribers(q, m_subscriptions);
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + e.Queuename + ") not in map (OnQueueSubscriptions)", null);
            }
        }

        /// <summary>
        /// Rebuilds the queue list from the server's full list. This handler is not gated on any
        /// received flag.
        /// </summary>
        private void m_client_OnQueues(ZapClient sender, QueuesEventArgs e)
        {
            // Reset before any SwitchQueue is constructed, so the counter restarts for this list.
            SwitchQueue.ResetColorCodeCounter();
            List<string> m_queuenames = new List<string>();
            {
                List<SwitchQueue> m_queues = new List<SwitchQueue>();
                foreach (Queue i in e.Queues)
                {
                    SwitchQueue q = new SwitchQueue(i, this);
                    m_queues.Add(q);
                    m_queuenames.Add(i.Queuename);
                    // The created notification is raised for each queue as it is built, before
                    // SetSwitchQueues stores the complete list.
                    TaskDispatcher.OnSwitchQueueCreated(this, new SwitchQueueEventArgs(q));
                }

                SetSwitchQueues(m_queues);
            }

            // The flag is set before the detail request goes out. The detail answers arrive in
            // m_client_OnQueueDetail and pass through SetQueue.
            _switchqueuesreceived = true;

            m_client.GetQueueDetail(m_queuenames);
        }

        /// <summary>
        /// Drops the event until queues have been received, then removes the named queue or logs
        /// that it is unknown.
        /// </summary>
        private void m_client_OnQueueRemoved(ZapClient sender, QueueDetailEventArgs e)
        {
            if (!QueuesReceived) { return; }

            LogOwn(OwnUser.ZapUser.Username, "QueueRemoved", e.Queuename);

            SwitchQueue q;
            if (GetSwitchQueue(e.Queuename, out q))
            {
                RemoveSwitchQueue(q);
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + e.Queuename + ") not in map (OnQueueRemoved)", null);
            }
        }

        private void m_client_OnQueueDetail(ZapClient sender, QueueDetailEventArgs e)
        {
            SetQueue(e.Queue, e.Channels, e.Observers);
        }

        /// <summary>
        /// TryAdd leaves an existing entry with the same name in place. In that case the created
        /// notification still carries the new object, while SetQueue looks up and updates the entry
        /// already in the map.
        /// </summary>
        private void m_client_OnQueueAdded(ZapClient sender, QueueDetailEventArgs e)
        {
            SwitchQueue q = new SwitchQueue(e.Queue, this);
            using (ZyLock.Lock(m_switchqueues, "m_switchqueues"))
            {
                m_switchqueues.TryAdd(e.Queuename, q);
            }

            TaskDispatcher.OnSwitchQueueCreated(this, new SwitchQueueEventArgs(q));
            SetQueue(e.Queue, e.Channels, e.Observers);
        }

        /// <summary>
        /// Applies one queue's detail: the server queue data, then the channel links, then the
        /// subscribers, then an updated notification. It needs all three received flags. An unknown
        /// channel returns before any links are set. An unknown user returns after the links are
        /// set but before the subscribers and the notification.
        /// </summary>
        private void SetQueue(Queue queue, IEnumerable<QueueChannel> channels, IEnumerable<UserSubscription> zapsubscriptions)
        {
            if (!UsersReceived) { return; }
            if (!ChannelsReceived) { return; }
            if (!QueuesReceived) { return; }

            SwitchQueue q;
            if (GetSwitchQueue(queue.Queuename, out q))
            {
                q.SetZapQueue(queue);

                List<SwitchChannelQueueLink> m_links = new List<SwitchChannelQueueLink>();
                foreach (QueueChannel queuechannel in channels)
                {
                    SwitchChannel c;
                    if (GetSwitchChannel(queuechannel.Channel.ZyTag, out c))
                    {
                        SetZapchannel(c, queuechannel.Channel);
                        // The position comes from the server, while the timestamp is the local
                        // time at which this detail was processed.
                        m_links.Add(new SwitchChannelQueueLink(q, c, queuechannel.Position, DateTime.Now, this));
                    }
                    else
                    {
                        Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (SetQueue)", null);
                        return;
                    }
                }

                SetSwitchChannelQueueLinks(q, m_links);

                List<SwitchQueueUserSubscription> m_subscriptions = new List<SwitchQueueUserSubscription>();
                foreach (UserSubscription subscribe in zapsubscriptions)
                {
                    SwitchUser u;
                    if (GetSwitchUser(subscribe.User.Username, out u))
                    {
                        m_subscriptions.Add(new SwitchQueueUserSubscription(q, u, Transform(subscribe.Type)));
                    }
                    else
                    {
                        Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchUser (" + subscribe.User.Username + ") not in map (SetQueue)", null);
                        return;
                    }
                }

                SetSwitchQueueSubscribers(q, m_subscriptions);

                TaskDispatcher.OnSwitchQueueUpdated(this, new SwitchQueueEventArgs(q));
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + queue.Queuename + ") not in map (SetQueue)", null);
            }
        }

        /// <summary>
        /// Writes StandbyActive directly onto the queue's server data and raises an updated
        /// notification. It needs all three received flags.
        /// </summary>
        private void m_client_OnStandbyChanged(ZapClient sender, StandbyChangedEventArgs e)
        {
            if (!UsersReceived) { return; }
            if (!ChannelsReceived) { return; }
            if (!QueuesReceived) { return; }

            SwitchQueue q;
            if (GetSwitchQueue(e.Queuename, out q))
            {
                q.ZapQueue.StandbyActive = e.StandbyActive;

                TaskDispatcher.OnSwitchQueueUpdated(this, new SwitchQueueEventArgs(q));
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + e.Queuename + ") not in map (StandbyChanged)", null);
            }
        }

        /// <summary>
        /// Not gated on any flag and does not modify the queue. It only forwards the monitored
        /// value with the queue.
        /// </summary>
        private void m_client_OnMonitoredChanged(ZapClient sender, MonitoredChangedEventArgs e)
        {
            SwitchQueue q;
            if (GetSwitchQueue(e.Queuename, out q))
            {
                TaskDispatcher.OnSwitchQueueMonitoredChanged(this, new SwitchQueueMonitoredEventArgs(q, e.IsMonitored));
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchQueue (" + e.Queuename + ") not in map (OnMonitoredChange)", null);
            }
        }

        private void m_client_OnPing(ZapClient sender, EventArgs e)
        {
            OnPing(new StateMachinePingEventArgs(this));
        }

        /// <summary>
        /// Decodes the raw bytes with Message.FromBytes. Messages of type NONE are dropped, and
        /// every other type is forwarded to OnMessageReceived.
        /// </summary>
        private void m_client_OnMessageReceived(ZapClient sender, Zap.MessageReceivedEventArgs e)
        {
            LogOwn(OwnUser.ZapUser.Username, "MessageReceived", e.Sender.Username);
            Message m = Message.FromBytes(e.Message);

            switch (m.MessageType)
            {
                case MessageType.NONE:
                    break;
                default:
                    OnMessageReceived(new MessageReceivedEventArgs(m));
                    break;
            }
        }

        /// <summary>
        /// For each link whose channel is known, it stores the channel data and builds one
        /// SwitchChannelUserLink. That link is passed, as a one-element array, to the origination
        /// user and to the destination user, skipping whichever is empty. An unknown channel is
        /// logged and the loop continues with the next link.
        /// </summary>
        private void m_client_OnLinks(ZapClient sender, LinksEventArgs e)
        {
            if (!ChannelsReceived) { return; }

            foreach (Link i in e.Links)
            {
                SwitchChannel c;
                if (GetSwitchChannel(i.Channel.ZyTag, out c))
                {
                    this.SetZapchannel(c, i.Channel);
                    SwitchChannelUserLink link = new SwitchChannelUserLink(i, c, this);

                    SwitchUser u = link.Origination;
                    if (!u.IsEmpty)
                    {
                        SetSwitchChannelUserLinks(u, new SwitchChannelUserLink[] { link });
                    }

                    u = link.Destination;
                    if (!u.IsEmpty)
                    {
                        SetSwitchChannelUserLinks(u, new SwitchChannelUserLink[] { link });
                    }
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnLinks)", null);
                }
            }
        }

        /// <summary>
        /// The error text is both shown through the action info and written to the log.
        /// </summary>
        private void m_client_OnInternalError(ZapClient sender, InternalErrorEventArgs e)
        {
            this.OnClientActionInfo(ClientInfoEventArgs.Format("{0} ({1})", m_langconfig.InternalError, e.ErrorMsg));
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "InternalError: " + e.ErrorMsg, null);
        }

        private void m_client_OnGetQueueDetailFailed(ZapClient sender, GetQueueDetailFailedEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "QueueDetailFailed: " + e.Reason, null);
        }

        private void m_client_OnGetChannelDetailFailed(ZapClient sender, ChannelErrorEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "ChannelDetailFailed: " + e.Reason, null);
        }

        /// <summary>
        /// Only records the connection. Users, channels and queues arrive through their own events.
        /// </summary>
        private void m_client_OnConnected(ZapClient sender, ConnectedEventArgs e)
        {
            ConnectedToServer = true;
        }

        /// <summary>
        /// If no close action has been recorded yet, the close is attributed to the server.
        /// ClearAll runs before ConnectedToServer is reset and OnLoggedOut is raised, so logout
        /// listeners see empty state.
        /// </summary>
        private void m_client_OnClosed(ZapClient sender, EventArgs e)
        {
            if (switchcloseaction == CloseAction.Unknown)
            {
                switchcloseaction = CloseAction.Server;
            }

            this.OnClientActionInfo(ClientInfoEventArgs.Format("{0}", m_langconfig.Closed));

            Brivevan.Cs.Lib.Data.Log.LogOkTopLevel(logId, "ClientClosed", null);
            ClearAll();
            ConnectedToServer = false;
            OnLoggedOut();
        }

        /// <summary>
        /// Detaches the own user's before-channel handler and the login and logout handlers, which
        /// are not re-attached here. It then empties each user, subscription, queue, channel, link
        /// and accept map, mostly under that map's own lock, and finally raises one changed
        /// notification per collection.
        /// </summary>
        private void ClearAll()
        {
            Brivevan.Cs.Lib.Data.Log.LogOkTopLevel(logId, "Clear all", null);

            OwnUser.BeforeSwitchChannel -= this.OwnUser_BeforeSwitchChannel;
            using (ZyLock.Lock(m_switchusers, "m_switchusers"))
            {
                m_switchusers.Clear();
            }

            using (ZyLock.Lock(m_switchusersubscriptions, "m_switchusersubscriptions"))
            {
                m_switchusersubscriptions.Clear();
            }

            using (ZyLock.Lock(m_switchqueuesubscriptions, "m_switchqueuesubscriptions"))
            {
                m_switchqueuesubscriptions.Clear();
            }

            // Runs after the subscriptions are cleared but before the queue map is cleared, so
            // each queue still gets a subscribers-changed notification showing it now has no
            // subscribers.
            foreach (SwitchQueue i in this.SwitchQueues)
            {
                TaskDispatcher.OnSwitchQueueSubscribersChanged(this, new SwitchQueueEventArgs(i));
            }

            // Resetting these fields makes the gated handlers ignore incremental events again
            // until fresh data has been received.
            _switchusersreceived = false;
            _switchchannelsreceived = false;
            _switchqueuesreceived = false;
            m_client.OnUserLoggedIn -= new ZapClient.UserLoggedInEventHandler(m_client_OnUserLoggedIn);
            m_client.OnUserLoggedOut -= new ZapClient.UserLoggedOutEventHandler(m_client_OnUserLoggedOut);

            m_mail_accept_map.Clear();
            m_social_accept_map.Clear();
            m_chat_accept_map.Clear();
            m_chat_accept_map_channels.Clear();

            // The current device handler is replaced by an empty one rather than set to null.
            this._currentdevicehandler = new EmptyTargetDeviceHandler();

            using (ZyLock.Lock(_pendingqueuesubscriptions, "pendingqueuesubscriptions"))
            {
                _pendingqueuesubscriptions.Clear();
            }

            using (ZyLock.Lock(_pendingqueueunsubscriptions, "pendingqueueunsubscriptions"))
            {
                _pendingqueueunsubscriptions.Clear();
            }

            using (ZyLock.Lock(m_switchqueues, "m_switchqueues"))
            {
                m_switchqueues.Clear();
            }

            using (ZyLock.Lock(m_switchchannels, "m_switchchannels"))
            {
                m_switchchannels.Clear();
            }

            using (ZyLock.Lock(m_switchchanneluserlinks, "m_switchchanneluserlinks"))
            {
                m_switchchanneluserlinks.Clear();
            }

            using (ZyLock.Lock(m_switchchannelqueuelinks, "m_switchchannelqueuelinks"))
            {
                m_switchchannelqueuelinks.Clear();
            }

            using (ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
            {
                m_switchchannel_accept_map.Clear();
            }

            // Raised once, after every collection is already empty.
            TaskDispatcher.OnSwitchUsersChanged(this);
            TaskDispatcher.OnSwitchQueuesChanged(this);
            TaskDispatcher.OnSwitchChannelsChanged(this);
            TaskDispatcher.OnSwitchChannelUserLinksChanged(this);
            TaskDispatcher.OnSwitchChannelQueueLinksChanged(this);
        }

        #endregion
    }
}
