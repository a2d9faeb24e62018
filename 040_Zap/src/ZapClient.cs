/*
 * Wraps one queue-manager session behind a single client object. Each public command checks the
 * current AccessLevel, logs through RaiseDebug, builds a message with Creator and passes it to
 * ZapSocket. It returns the socket's result, or a negative code when it refuses. Results come back
 * as events, each fired by an internal Raise method that logs, forwards and turns handler
 * exceptions into OnInternalError reports. Connect and Close move mEnumAccessLevel under
 * mObjStateLock and do the blocking work on new threads. RaiseConnected and RaiseLoggedIn advance
 * the level, so the order is Connect, OnConnected, Login, then commands.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;

#endregion

namespace Zap
{
    public class ZapClient
    {
        #region Public eventhandlers

        /// <summary>
        /// Each delegate passes the raising ZapClient as sender plus an args object. Events that
        /// only signal a change use plain EventArgs, and most failures carry a FailedEventArgs
        /// reason or a channel-specific error type.
        /// </summary>
        public delegate void DebugEventHandler(ZapClient sender, DebugEventArgs e);

        public delegate void InternalErrorEventHandler(ZapClient sender, InternalErrorEventArgs e);

        /// <summary>
        /// Reuses InternalErrorEventArgs to carry a raw socket message rather than an error report;
        /// RaiseTestOnlySockRecv fills it with the received text.
        /// </summary>
        public delegate void TestOnlySockRecvEventHandler(ZapClient sender, InternalErrorEventArgs e);

        /// <summary>
        /// The Asterisk and Zygo disconnect delegates carry a FailedEventArgs reason, while their
        /// reconnect counterparts carry only plain EventArgs.
        /// </summary>
        public delegate void AsteriskDisconectedEventHandler(ZapClient sender, FailedEventArgs e);

        public delegate void AsteriskReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void AsteriskReloadetEventHandler(ZapClient sender, EventArgs e);

        public delegate void ZygoDisconnectedEventHandler(ZapClient sender, FailedEventArgs e);

        public delegate void ZygoReconectedEventHandler(ZapClient sender, EventArgs e);

        /// <summary>
        /// ConnectedEventArgs holds the nonce and the server version exactly as they were handed to
        /// RaiseConnected.
        /// </summary>
        public delegate void ConnectedEventHandler(ZapClient sender, ConnectedEventArgs e);

        public delegate void ConnectFailedEventHandler(ZapClient sender, FailedEventArgs e);

        public delegate void LoggedInEventHandler(ZapClient sender, LoggedInEventArgs e);

        public delegate void LoginFailedEventHandler(ZapClient sender, FailedEventArgs e);

        /// <summary>
        /// Carries the required version string reported to RaiseZapclientOutdated; nothing else is
        /// attached.
        /// </summary>
        public delegate void ZapclientOutdatedEventHandler(ZapClient sender, ZapclientOutdatedEventArgs e);

        public delegate void ErrorEventEventHandler(ZapClient sender, FailedEventArgs e);

        public delegate void ClosedEventHandler(ZapClient sender, EventArgs e);

        public delegate void UserLoggedInEventHandler(ZapClient sender, ZapUserEventArgs e);

        public delegate void UserUpdatedEventHandler(ZapClient sender, ZapUserEventArgs e);

        public delegate void UserSetUnavailableEventHandler(ZapClient sender, UserSetUnavailableEventArgs e);

        public delegate void UserLoggedOutEventHandler(ZapClient sender, ZapUserEventArgs e);

        public delegate void ChannelsEventHandler(ZapClient sender, ChannelsEventArgs e);

        public delegate void ChannelsUpdatedEventHandler(ZapClient sender, ChannelsEventArgs e);

        public delegate void QueuesEventHandler(ZapClient sender, QueuesEventArgs e);

        public delegate void LinksEventHandler(ZapClient sender, LinksEventArgs e);

        public delegate void TransfersEventHandler(ZapClient sender, TransfersEventArgs e);

        public delegate void UsersEventHandler(ZapClient sender, UsersEventArgs e);

        public delegate void QueueDetailEventHandler(ZapClient sender, QueueDetailEventArgs e);

        /// <summary>
        /// Carries both the failure reason and the queue name that was asked for, so a failure can
        /// be matched to the GetQueueDetail call that caused it.
        /// </summary>
        public delegate void GetQueueDetailFailedEventHandler(ZapClient sender, GetQueueDetailFailedEventArgs e);

        public delegate void ChannelDetailEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void GetChannelDetailFailedEventHandler(ZapClient sender, ChannelErrorEventArgs e);

        public delegate void SipTrunksEventHandler(ZapClient sender, SipTrunksEventArgs e);

        public delegate void SipTrunkUpdatedEventHandler(ZapClient sender, SipTrunkEventArgs e);

        public delegate void UpdateChannelFailedEventHandler(ZapClient sender, ChannelErrorEventArgs e);

        /// <summary>
        /// The three not-found delegates each carry only the key that missed: a zyTag here, a queue
        /// name or a numeric user ID below.
        /// </summary>
        public delegate void ChannelNotFoundEventHandler(ZapClient sender, ZyTagEventArgs e);

        public delegate void QueueNotFoundEventHandler(ZapClient sender, QueuenameEventArgs e);

        public delegate void UserNotFoundEventHandler(ZapClient sender, ZapUserIDEventArgs e);

        /// <summary>
        /// The Preparing, Trying, Ringing, Announcing and Succeeded transfer stages all share
        /// ChannelTransferEventArgs; only the failure delegate uses TransferFailedEventArgs, which
        /// adds a result and SIP response.
        /// </summary>
        public delegate void TransferPreparingEventHandler(ZapClient sender, ChannelTransferEventArgs e);

        public delegate void TransferTryingEventHandler(ZapClient sender, ChannelTransferEventArgs e);

        public delegate void TransferRingingEventHandler(ZapClient sender, ChannelTransferEventArgs e);

        public delegate void TransferAnnouncingEventHandler(ZapClient sender, ChannelTransferEventArgs e);

        public delegate void TransferSucceededEventHandler(ZapClient sender, ChannelTransferEventArgs e);

        public delegate void TransferFailedEventHandler(ZapClient sender, TransferFailedEventArgs e);

        /// <summary>
        /// The dial stages mirror the transfer ones: five stages share ChannelDialEventArgs and
        /// only the failure delegate has its own args type with result, SIP response and reason.
        /// </summary>
        public delegate void DialFromTryingEventHandler(ZapClient sender, ChannelDialEventArgs e);

        public delegate void DialFromRingingEventHandler(ZapClient sender, ChannelDialEventArgs e);

        public delegate void DialTryingEventHandler(ZapClient sender, ChannelDialEventArgs e);

        public delegate void DialRingingEventHandler(ZapClient sender, ChannelDialEventArgs e);

        public delegate void DialSucceededEventHandler(ZapClient sender, ChannelDialEventArgs e);

        public delegate void DialFailedEventHandler(ZapClient sender, DialFailedEventArgs e);

        /// <summary>
        /// Success and failure share BridgedEventArgs; RaiseBridgeSucceeded fills its result with
        /// ChannelTransferResult.Success2 while RaiseBridgeFailed passes the caller's result.
        /// </summary>
        public delegate void BridgeSucceededEventHandler(ZapClient sender, BridgedEventArgs e);

        public delegate void BridgeFailedEventHandler(ZapClient sender, BridgedEventArgs e);

        public delegate void ChannelEnqueueFailedEventHandler(ZapClient sender, ChannelErrorEventArgs e);

        public delegate void QueueSubscriptionsEventHandler(ZapClient sender, QueueSubscriptionsEventArgs e);

        /// <summary>
        /// User subscriptions, added subscriptions and removed subscriptions all use
        /// UserSubscriptionsEventArgs, a user paired with a list of QueueSubscription.
        /// </summary>
        public delegate void UserSubscriptionsEventHandler(ZapClient sender, UserSubscriptionsEventArgs e);

        public delegate void SubscriptionsAddedEventHandler(ZapClient sender, UserSubscriptionsEventArgs e);

        public delegate void SubscriptionsRemovedEventHandler(ZapClient sender, UserSubscriptionsEventArgs e);

        public delegate void ChannelAddedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void ChannelRemovedEventHandler(ZapClient sender, ZyTagEventArgs e);

        public delegate void QueueAddedEventHandler(ZapClient sender, QueueDetailEventArgs e);

        public delegate void QueueRemovedEventHandler(ZapClient sender, QueueDetailEventArgs e);

        public delegate void ChannelJoinedQueueEventHandler(ZapClient sender, ChannelJoinedQueueEventArgs e);

        public delegate void ChannelLeftQueueEventHandler(ZapClient sender, ChannelLeftQueueEventArgs e);

        public delegate void ChannelLinkedEventHandler(ZapClient sender, LinkEventArgs e);

        public delegate void ChannelUnlinkedEventHandler(ZapClient sender, ZyTagEventArgs e);

        public delegate void PingEventHandler(ZapClient sender, EventArgs e);

        public delegate void MessageReceivedEventHandler(ZapClient sender, MessageReceivedEventArgs e);

        /// <summary>
        /// Callback, call and mail offers share OfferEventArgs, which adds a previouslyOwned flag
        /// to the channel detail.
        /// </summary>
        public delegate void CallbackOfferEventHandler(ZapClient sender, OfferEventArgs e);

        public delegate void CallbackOfferFailedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void CallbackAcceptedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void CallbackAnnouncingEventHandler(ZapClient sender, CallbackAnnouncingEventArgs e);

        public delegate void CallOfferEventHandler(ZapClient sender, OfferEventArgs e);

        public delegate void CallOfferFailedEventHandler(ZapClient sender, CallOfferFailedEventArgs e);

        /// <summary>
        /// All five callback-listen stages share CallbackListenEventArgs; the Raise methods decide
        /// which result, message length and reason values go into it.
        /// </summary>
        public delegate void CallbackListenTryingEventHandler(ZapClient sender, CallbackListenEventArgs e);

        public delegate void CallbackListenRingingEventHandler(ZapClient sender, CallbackListenEventArgs e);

        public delegate void CallbackListenPlayingEventHandler(ZapClient sender, CallbackListenEventArgs e);

        public delegate void CallbackListenSucceededEventHandler(ZapClient sender, CallbackListenEventArgs e);

        public delegate void CallbackListenFailedEventHandler(ZapClient sender, CallbackListenEventArgs e);

        public delegate void SendDtmfFailedEventHandler(ZapClient sender, SendDtmfEventArgs e);

        public delegate void SendDtmfSucceededEventHandler(ZapClient sender, SendDtmfEventArgs e);

        /// <summary>
        /// The chat, mail, social, Broadworks, Lync, Xmpp and Sm server status delegates all carry
        /// plain EventArgs: no reason and no server detail.
        /// </summary>
        public delegate void ChatServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void ChatServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void MailServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void MailServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void SocialServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void SocialServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void SocialAcceptedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void BroadworksServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void BroadworksServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void LyncServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void LyncServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void XmppServerDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void XmppServerReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void SmDisconnectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void SmReconectedEventHandler(ZapClient sender, EventArgs e);

        public delegate void ConnectionsEventHandler(ZapClient sender, ConnectionsEventArgs e);

        public delegate void StandbyChangedEventHandler(ZapClient sender, StandbyChangedEventArgs e);

        public delegate void MonitoredChangedEventHandler(ZapClient sender, MonitoredChangedEventArgs e);

        public delegate void MailOfferEventHandler(ZapClient sender, OfferEventArgs e);

        public delegate void MailOfferFailedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        public delegate void MailAcceptedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        /// <summary>
        /// Spy trying and ringing share SpyEventArgs; success adds the spy mode and failure adds
        /// spy tag, client ID, reason and result.
        /// </summary>
        public delegate void SpyTryingEventHandler(ZapClient sender, SpyEventArgs e);

        public delegate void SpyRingingEventHandler(ZapClient sender, SpyEventArgs e);

        public delegate void SpySuccessEventHandler(ZapClient sender, SpySuccessEventArgs e);

        public delegate void SpyFailedEventHandler(ZapClient sender, SpyFailedEventArgs e);

        public delegate void SpiesUpdatedEventHandler(ZapClient sender, ChannelDetailEventArgs e);

        /// <summary>
        /// Both toggle delegates use ToggleEventArgs; RaiseToggleFailed always reports
        /// ToggleType.Unknown in it.
        /// </summary>
        public delegate void ToggleTryingEventHandler(ZapClient sender, ToggleEventArgs e);

        public delegate void ToggleFailedEventHandler(ZapClient sender, ToggleEventArgs e);

        #endregion

        #region Public events

        /// <summary>
        /// Attaching any handler also turns IsSockTesting to true; removing the last one turns it
        /// back to false.
        /// </summary>
        public event TestOnlySockRecvEventHandler OnTestOnlySockRecv;

        /// <summary>
        /// Forwards every raw message except one that is exactly equal to the ping event text. A
        /// ping with different spacing or casing is forwarded. Handler exceptions are swallowed
        /// here and do not reach OnInternalError.
        /// </summary>
        internal void RaiseTestOnlySockRecv(string msg)
        {
            try
            {
                if (OnTestOnlySockRecv != null && msg != "Event: Ping\r\n\r\n")
                    OnTestOnlySockRecv(this, new InternalErrorEventArgs(msg));
            }
            catch
            {
            }
        }

        /// <summary>
        /// True exactly while OnTestOnlySockRecv has at least one handler attached; the value
        /// follows handler subscription and unsubscription with no stored flag.
        /// </summary>
        internal bool IsSockTesting
        {
            get { return OnTestOnlySockRecv != null; }
        }

        /// <summary>
        /// Receives the exception text caught by the other Raise methods, prefixed with the name of
        /// the failing path.
        /// </summary>
        public event InternalErrorEventHandler OnInternalError;

        /// <summary>
        /// Swallows every exception from its own handlers and never calls itself. A failing error
        /// handler therefore ends here and cannot loop back into another internal-error report.
        /// </summary>
        internal void RaiseInternalError(string msg)
        {
            try
            {
                if (OnInternalError != null)
                    OnInternalError(this, new InternalErrorEventArgs(msg));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Receives every debug line the client produces; most Raise methods and commands write
        /// here before acting.
        /// </summary>
        public event DebugEventHandler OnDebug;

        /// <summary>
        /// Runs the handlers synchronously on the caller's thread, so a slow OnDebug handler delays
        /// whatever command or raise called it; handler exceptions are dropped silently.
        /// </summary>
        internal void RaiseDebug(string msg)
        {
            try
            {
                if (OnDebug != null)
                    OnDebug(this, new DebugEventArgs(msg));
            }
            catch
            {
            }
        }


        public event AsteriskDisconectedEventHandler OnAsteriskDisconected;

        /// <summary>
        /// Template for nearly every Raise method below. It logs to OnDebug, fires the event only
        /// when it has a subscriber, and sends any exception, including one thrown by a subscriber,
        /// to OnInternalError. The inner try drops even that failure, so the raiser itself never
        /// throws.
        /// </summary>
        internal void RaiseAsteriskDisconected(string reason)
        {
            try
            {
                // The reason is logged before the event fires, so it appears in the debug stream
                // even when no handler is attached.
                RaiseDebug(string.Format("ZAP: OnAsteriskDisconected({0})", reason));
                if (OnAsteriskDisconected != null)
                    OnAsteriskDisconected(this, new FailedEventArgs(reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event AsteriskReconectedEventHandler OnAsteriskReconected;

        /// <summary>
        /// Only logs and notifies; unlike RaiseConnected it does not touch mEnumAccessLevel or any
        /// other session field.
        /// </summary>
        internal void RaiseAsteriskReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnAsteriskReconected()");
                if (OnAsteriskReconected != null)
                    OnAsteriskReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event AsteriskReloadetEventHandler OnAsteriskReloadet;

        /// <summary>
        /// The debug text names the event OnAsteriskReloaded while the event member is
        /// OnAsteriskReloadet, so log searches should use the former spelling.
        /// </summary>
        internal void RaiseAsteriskReloadet()
        {
            try
            {
                RaiseDebug("ZAP: OnAsteriskReloaded()");
                if (OnAsteriskReloadet != null)
                    OnAsteriskReloadet(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ZygoDisconnectedEventHandler OnZygoDisconnected;

        /// <summary>
        /// Unlike RaiseAsteriskDisconected the debug line omits the reason; handlers get it only
        /// through FailedEventArgs.
        /// </summary>
        internal void RaiseZygoDisconnected(string reason)
        {
            try
            {
                RaiseDebug("ZAP: OnZygoDisconnected");
                if (OnZygoDisconnected != null)
                    OnZygoDisconnected(this, new FailedEventArgs(reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ZygoReconectedEventHandler OnZygoReconected;

        /// <summary>
        /// Signals only; no session field changes when the Zygo link comes back.
        /// </summary>
        internal void RaiseZygoReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnZygoReconected()");
                if (OnZygoReconected != null)
                    OnZygoReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event ConnectedEventHandler OnConnected;

        /// <summary>
        /// Stores the server version and promotes the access level to Connected, the only level at
        /// which Login proceeds. The promotion happens only from Closed or Connecting. A connected
        /// notice that arrives while User, Admin or Disconnecting leaves the level alone.
        /// </summary>
        internal void RaiseConnected(string nonce, string serverVersion)
        {
            try
            {
                // The format prints the server version before the nonce, the reverse of the
                // parameter order.
                RaiseDebug(string.Format("ZAP: OnConnected({0}, {1})", serverVersion, nonce));
                mStrServerVersion = serverVersion;
                // Example: after Connect sets Connecting, this moves the level to Connected. If a
                // Close already set Disconnecting, the level stays Disconnecting and a later Login
                // returns -1.
                if (mEnumAccessLevel == AccessLevel.Closed || mEnumAccessLevel == AccessLevel.Connecting)
                    mEnumAccessLevel = AccessLevel.Connected;
                if (OnConnected != null)
                {
                    OnConnected(this, new ConnectedEventArgs(nonce, serverVersion));
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ConnectFailedEventHandler OnConnectFailed;

        /// <summary>
        /// Does not change the access level itself. ConnectThread resets Connecting to Closed
        /// before calling this, or calls Close first on a send failure.
        /// </summary>
        internal void RaiseConnectFailed(string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnConnectFailed({0})", reason));
                if (OnConnectFailed != null)
                    OnConnectFailed(this, new FailedEventArgs(reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event LoggedInEventHandler OnLoggedIn;

        /// <summary>
        /// Takes the server's view of the local user as authoritative: the access level and user ID
        /// come from local, and the admin helper is created or dropped to match. All of this
        /// happens before the event, so handlers already see the new level.
        /// </summary>
        internal void RaiseLoggedIn(ZapUser local, List<ZapUser> lstUsersLoggedIn)
        {
            try
            {
                // From here on, the User/Admin guard in every command method passes, or fails if
                // the server reported a lower level.
                mEnumAccessLevel = local.Access;
                // A positive ID is what lets RaiseUserUpdated and RaiseUserSetUnavailable
                // recognise updates about this client's own user.
                mIntZapUserID = local.ZapUserID;

                // Keeps mObjAdmin non-null exactly at Admin level. A demotion drops the existing
                // helper and a promotion creates one bound to this client. Repeated logins at the
                // same level keep the existing object.
                if (mEnumAccessLevel != AccessLevel.Admin && mObjAdmin != null)
                    mObjAdmin = null;
                else if (mEnumAccessLevel == AccessLevel.Admin && mObjAdmin == null)
                    mObjAdmin = new ZapClientAdmin(this);

                // Each enum is rendered through Dictionaries so the log shows readable names
                // rather than numbers.
                RaiseDebug(string.Format("ZAP: OnLoggedIn(state: {0}, mode: {1}, workstate: {2}, chatstate: {3})",
                    Dictionaries.UserStateToString(local.State),
                    Dictionaries.UserModeToString(local.Mode),
                    Dictionaries.UserWorkStateToString(local.WorkState.State),
                    Dictionaries.UserChatStateToString(local.ChatState)));
                if (OnLoggedIn != null)
                    OnLoggedIn(this, new LoggedInEventArgs(local, lstUsersLoggedIn));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event LoginFailedEventHandler OnLoginFailed;

        /// <summary>
        /// Leaves the access level untouched; nothing here moves the client back toward Closed.
        /// </summary>
        internal void RaiseLoginFailed(string errReason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnLoginFailed({0})", errReason));
                if (OnLoginFailed != null)
                    OnLoginFailed(this, new FailedEventArgs(errReason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ZapclientOutdatedEventHandler OnZapclientOutdated;

        /// <summary>
        /// Only reports the required version; it changes no state and does not close the
        /// connection.
        /// </summary>
        internal void RaiseZapclientOutdated(string requiredVersion)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnZapclientOutdated({0})", requiredVersion));
                if (OnZapclientOutdated != null)
                    OnZapclientOutdated(this, new ZapclientOutdatedEventArgs(requiredVersion));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ErrorEventEventHandler OnErrorEvent;

        /// <summary>
        /// Forwards a server-side error reason; no session field is changed.
        /// </summary>
        internal void RaiseErrorEvent(string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnErrorEvent({0})", reason));
                if (OnErrorEvent != null)
                    OnErrorEvent(this, new FailedEventArgs(reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ClosedEventHandler OnClosed;

        /// <summary>
        /// Sets Closed before notifying, so a handler that calls Connect again sees Closed and is
        /// accepted instead of receiving 1. Close sets Disconnecting and Connect refuses that
        /// level, so reconnecting depends on this method running.
        /// </summary>
        internal void RaiseClosed()
        {
            try
            {
                mEnumAccessLevel = AccessLevel.Closed;
                RaiseDebug("ZAP: OnClosed()");
                // When nothing is subscribed, a marker line goes to the debug stream instead of
                // silently doing nothing.
                if (OnClosed != null)
                    OnClosed(this, new EventArgs());
                else
                    RaiseDebug("ZAP: NOT LISTENING TO CLOSED????");
            }
            catch (Exception exc)
            {
                // Uses a distinct debug marker and prefix, so a failure while closing can be told
                // apart from the other raise errors.
                try
                {
                    RaiseDebug("ZAP: EXCEPTION ON CLOSED????");
                    RaiseInternalError("RaiseClosedEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserLoggedInEventHandler OnUserLoggedIn;

        /// <summary>
        /// Fires for any user, including this client's own login; no local field changes.
        /// </summary>
        internal void RaiseUserLoggedIn(ZapUser user)
        {
            try
            {
                RaiseDebug("ZAP: OnUserLoggedIn(" + user.ToString() + ")");
                if (OnUserLoggedIn != null)
                    OnUserLoggedIn(this, new ZapUserEventArgs(user));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserUpdatedEventHandler OnUserUpdated;

        /// <summary>
        /// When the update concerns this client's own user, it copies the server's values into the
        /// local fields so properties such as Mode, State and Destination follow the server.
        /// Updates for other users are forwarded unchanged.
        /// </summary>
        internal void RaiseUserUpdated(ZapUser user)
        {
            try
            {
                // mIntZapUserID starts at -1 and becomes positive only in RaiseLoggedIn, so before
                // login no update is treated as the client's own.
                if (mIntZapUserID > 0 && user.ZapUserID == mIntZapUserID)
                {
                    // Each compare-then-assign pair has the same effect as a plain assignment:
                    // afterwards the local field equals the server's value.
                    if (mEnumMode != user.Mode)
                        mEnumMode = user.Mode;
                    if (mEnumState != user.State)
                        mEnumState = user.State;
                    if (mBolAllowTransfer != user.AllowTransfer)
                        mBolAllowTransfer = user.AllowTransfer;
                    if (mEnumChatState != user.ChatState)
                        mEnumChatState = user.ChatState;
                    // The trunk and extension come from user.Destination and become the values
                    // returned by SipTrunk, Extension and Destination.
                    if (mStrSipTrunk != user.Destination.SipTrunk)
                        mStrSipTrunk = user.Destination.SipTrunk;
                    if (mStrExtension != user.Destination.Extension)
                        mStrExtension = user.Destination.Extension;
                    // An Unknown voice type from the server is ignored, keeping the last known
                    // type: Asterisk by default, or whatever Login stored.
                    if (mEnumVoiceType != user.VoiceType)
                    {
                        if (user.VoiceType != VoiceType.Unknown)
                            mEnumVoiceType = user.VoiceType;
                    }
                    // Builds a new WorkState rather than changing the stored one, and only when
                    // state or reason differ. A WorkState previously returned by the WorkState
                    // property keeps its old values.
                    if (mObjWorkState.State != user.WorkState.State ||
                        mObjWorkState.Reason != user.WorkState.Reason)
                        mObjWorkState = new WorkState(user.WorkState.State, user.WorkState.Reason);
                    // Mail and social states are synced too, unlike RaiseUserSetUnavailable, which
                    // copies only mode, state and transfer permission.
                    if (mEnumMailState != user.MailState)
                        mEnumMailState = user.MailState;
                    if (mEnumSocialState != user.SocialState)
                        mEnumSocialState = user.SocialState;
                }
                // Fires for every user after the own-user fields are updated, so a handler reading
                // this client's properties already sees the new values.
                RaiseDebug("ZAP: OnUserUpdated(" + user.ToString() + ")");
                if (OnUserUpdated != null)
                    OnUserUpdated(this, new ZapUserEventArgs(user));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserSetUnavailableEventHandler OnUserSetUnavailable;

        /// <summary>
        /// Syncs fewer fields than RaiseUserUpdated: only mode, state and transfer permission.
        /// Work, chat, mail and social states and the destination keep their current local values.
        /// </summary>
        internal void RaiseUserSetUnavailable(ZapUser user, string reason)
        {
            try
            {
                if (mIntZapUserID > 0 && user.ZapUserID == mIntZapUserID)
                {
                    if (mEnumMode != user.Mode)
                        mEnumMode = user.Mode;
                    if (mEnumState != user.State)
                        mEnumState = user.State;
                    if (mBolAllowTransfer != user.AllowTransfer)
                        mBolAllowTransfer = user.AllowTransfer;
                }
                // The reason is written before the user text in the debug line.
                RaiseDebug("ZAP: OnUserSetUnavailable(" + reason + ": " + user.ToString() + ")");
                if (OnUserSetUnavailable != null)
                    OnUserSetUnavailable(this, new UserSetUnavailableEventArgs(user, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserLoggedOutEventHandler OnUserLoggedOut;

        /// <summary>
        /// Does not touch local state, even when the logged-out user is this client; the access
        /// level is left as it is.
        /// </summary>
        internal void RaiseUserLoggedOut(ZapUser user)
        {
            try
            {
                RaiseDebug("ZAP: OnUserLoggedOut(" + user.ToString() + ")");
                if (OnUserLoggedOut != null)
                    OnUserLoggedOut(this, new ZapUserEventArgs(user));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event ChannelsEventHandler OnChannels;

        /// <summary>
        /// Passes the caller's args object straight through instead of building a new one. The
        /// debug text relies on ChannelsEventArgs.ToString, and if that throws the event is skipped
        /// and the exception goes to OnInternalError.
        /// </summary>
        internal void RaiseChannels(ChannelsEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnChannels(" + args.ToString() + ")");
                if (OnChannels != null)
                    OnChannels(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelsUpdatedEventHandler OnChannelsUpdated;

        /// <summary>
        /// Uses the same ChannelsEventArgs type as OnChannels, so subscribers tell a full list from
        /// an update by which event fired, not by the args.
        /// </summary>
        internal void RaiseChannelsUpdated(ChannelsEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnChannelsUpdated(" + args.ToString() + ")");
                if (OnChannelsUpdated != null)
                    OnChannelsUpdated(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event QueuesEventHandler OnQueues;

        /// <summary>
        /// Same pass-through pattern as RaiseChannels: the args built by the caller reach handlers
        /// unchanged.
        /// </summary>
        internal void RaiseQueues(QueuesEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnQueues(" + args.ToString() + ")");
                if (OnQueues != null)
                    OnQueues(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event LinksEventHandler OnLinks;

        /// <summary>
        /// Pass-through again; an exception from args.ToString in the debug line also skips the
        /// event.
        /// </summary>
        internal void RaiseLinks(LinksEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnLinks(" + args.ToString() + ")");
                if (OnLinks != null)
                    OnLinks(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransfersEventHandler OnTransfers;

        /// <summary>
        /// Forwards the transfers list args without inspecting them.
        /// </summary>
        internal void RaiseTransfers(TransfersEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnTransfers(" + args.ToString() + ")");
                if (OnTransfers != null)
                    OnTransfers(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UsersEventHandler OnUsers;

        /// <summary>
        /// Forwards the users list args unchanged. The matching query, GetUsers, is the only one
        /// also allowed at the Connected level.
        /// </summary>
        internal void RaiseUsers(UsersEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnUsers(" + args.ToString() + ")");
                if (OnUsers != null)
                    OnUsers(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event QueueDetailEventHandler OnQueueDetail;

        /// <summary>
        /// Forwards a queue's detail args unchanged; OnQueueAdded and OnQueueRemoved use the same
        /// args type.
        /// </summary>
        internal void RaiseQueueDetail(QueueDetailEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnQueueDetail(" + args.ToString() + ")");
                if (OnQueueDetail != null)
                    OnQueueDetail(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event GetQueueDetailFailedEventHandler OnGetQueueDetailFailed;

        /// <summary>
        /// The reason comes first and the queue name second, matching the
        /// GetQueueDetailFailedEventArgs constructor.
        /// </summary>
        internal void RaiseQueueDetailFailed(string reason, string requestedQueuename)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnQueueDetailFailed({0}, {1})", reason, requestedQueuename));
                if (OnGetQueueDetailFailed != null)
                    OnGetQueueDetailFailed(this, new GetQueueDetailFailedEventArgs(reason, requestedQueuename));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelDetailEventHandler OnChannelDetail;

        /// <summary>
        /// A null channel is reported to OnInternalError and the event is not fired, so
        /// OnChannelDetail handlers never receive a null channel.
        /// </summary>
        internal void RaiseChannelDetail(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnChannelDetail(" + objChannel + ")");
                    if (OnChannelDetail != null)
                        OnChannelDetail(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    // The inner try keeps a throwing error handler from reaching the outer catch,
                    // which would otherwise report a second time.
                    try
                    {
                        RaiseInternalError("RaiseChannelDetail => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event GetChannelDetailFailedEventHandler OnGetChannelDetailFailed;

        /// <summary>
        /// The parameter order is zyTag then reason, the reverse of RaiseQueueDetailFailed;
        /// ChannelErrorEventArgs takes them in that same zyTag-first order.
        /// </summary>
        internal void RaiseGetChannelDetailFailed(string zyTag, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelDetailFailed({0}, {1})", zyTag, reason));
                if (OnGetChannelDetailFailed != null)
                    OnGetChannelDetailFailed(this, new ChannelErrorEventArgs(zyTag, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SipTrunksEventHandler OnSipTrunks;

        /// <summary>
        /// Forwards the SIP trunk list args unchanged.
        /// </summary>
        internal void RaiseSipTrunks(SipTrunksEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnSipTrunks(" + args.ToString() + ")");
                if (OnSipTrunks != null)
                    OnSipTrunks(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event SipTrunkUpdatedEventHandler OnSipTrunkUpdated;

        /// <summary>
        /// Forwards a single trunk's update; it uses its own SipTrunkEventArgs rather than the list
        /// args type.
        /// </summary>
        internal void RaiseSipTrunkUpdated(SipTrunkEventArgs args)
        {
            try
            {
                RaiseDebug("ZAP: OnSipTrunkUpdated(" + args.ToString() + ")");
                if (OnSipTrunkUpdated != null)
                    OnSipTrunkUpdated(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UpdateChannelFailedEventHandler OnUpdateChannelFailed;

        /// <summary>
        /// Shares ChannelErrorEventArgs with the channel-detail and enqueue failures; only the
        /// event tells them apart.
        /// </summary>
        internal void RaiseUpdateChannelFailed(string zyTag, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnUpdateChannelFailed({0}, {1})", zyTag, reason));
                if (OnUpdateChannelFailed != null)
                    OnUpdateChannelFailed(this, new ChannelErrorEventArgs(zyTag, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelNotFoundEventHandler OnChannelNotFound;

        /// <summary>
        /// Carries only the missing channel's zyTag.
        /// </summary>
        internal void RaiseChannelNotFound(string zyTag)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelNotFound({0})", zyTag));
                if (OnChannelNotFound != null)
                    OnChannelNotFound(this, new ZyTagEventArgs(zyTag));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event QueueNotFoundEventHandler OnQueueNotFound;

        /// <summary>
        /// Carries only the missing queue's name.
        /// </summary>
        internal void RaiseQueueNotFound(string queuename)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnQueueNotFound({0})", queuename));
                if (OnQueueNotFound != null)
                    OnQueueNotFound(this, new QueuenameEventArgs(queuename));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserNotFoundEventHandler OnUserNotFound;

        /// <summary>
        /// Takes a numeric user ID, unlike the channel and queue variants, which take strings.
        /// </summary>
        internal void RaiseUserNotFound(int zapUserID)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnUserNotFound({0})", zapUserID));
                if (OnUserNotFound != null)
                    OnUserNotFound(this, new ZapUserIDEventArgs(zapUserID));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferPreparingEventHandler OnTransferPreparing;

        /// <summary>
        /// Builds a ChannelTransferEventArgs from the flat parameter list in the same order. The
        /// debug line leaves out targetUri, which still reaches handlers.
        /// </summary>
        internal void RaiseTransferPreparing(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, TransferType transfertype, string targetUri, int ReceivingZapUser)
        {
            try
            {
                // objChannel.ToString() runs unconditionally, so a null channel throws here, skips
                // the event and ends up in OnInternalError.
                RaiseDebug(
                    string.Format("ZAP: OnTransferPreparing({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, Dictionaries.TransferTypeToString(transfertype),
                        ReceivingZapUser
                        )
                    );
                if (OnTransferPreparing != null)
                    OnTransferPreparing(this,
                        new ChannelTransferEventArgs(objChannel, sipTrunk, extension, zapuserid, username, transfertype,
                            targetUri, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferTryingEventHandler OnTransferTrying;

        /// <summary>
        /// Same shape as RaiseTransferPreparing; only the event and the debug label differ.
        /// </summary>
        internal void RaiseTransferTrying(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, TransferType transfertype, string targetUri, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnTransferTrying({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, Dictionaries.TransferTypeToString(transfertype),
                        ReceivingZapUser
                        )
                    );
                if (OnTransferTrying != null)
                    OnTransferTrying(this,
                        new ChannelTransferEventArgs(objChannel, sipTrunk, extension, zapuserid, username, transfertype,
                            targetUri, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferRingingEventHandler OnTransferRinging;

        /// <summary>
        /// Same eight values as the other transfer stages; targetUri again goes only to handlers,
        /// not to the log.
        /// </summary>
        internal void RaiseTransferRinging(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, TransferType transfertype, string targetUri, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnTransferRinging({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, Dictionaries.TransferTypeToString(transfertype),
                        ReceivingZapUser
                        )
                    );
                if (OnTransferRinging != null)
                    OnTransferRinging(this,
                        new ChannelTransferEventArgs(objChannel, sipTrunk, extension, zapuserid, username, transfertype,
                            targetUri, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferAnnouncingEventHandler OnTransferAnnouncing;

        /// <summary>
        /// The announcing stage carries the same fields; it adds no queue name, unlike
        /// RaiseCallbackAnnouncing.
        /// </summary>
        internal void RaiseTransferAnnouncing(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, TransferType transfertype, string targetUri, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnTransferAnnouncing({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, Dictionaries.TransferTypeToString(transfertype),
                        ReceivingZapUser
                        )
                    );
                if (OnTransferAnnouncing != null)
                    OnTransferAnnouncing(this,
                        new ChannelTransferEventArgs(objChannel, sipTrunk, extension, zapuserid, username, transfertype,
                            targetUri, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferSucceededEventHandler OnTransferSucceeded;

        /// <summary>
        /// Unlike the earlier transfer stages, this debug line includes targetUri.
        /// </summary>
        internal void RaiseTransferSucceeded(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, TransferType transfertype, string targetUri, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnTransferSucceeded({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(),
                        sipTrunk, extension, zapuserid, username, Dictionaries.TransferTypeToString(transfertype),
                        targetUri, ReceivingZapUser
                        )
                    );
                if (OnTransferSucceeded != null) OnTransferSucceeded(this,
                    new ChannelTransferEventArgs(objChannel, sipTrunk, extension, zapuserid, username, transfertype,
                        targetUri, ReceivingZapUser)
                    );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event TransferFailedEventHandler OnTransferFailed;

        /// <summary>
        /// Adds the ChannelTransferResult and the raw SIP response. The result comes before the
        /// transfer type here, and TransferFailedEventArgs receives them in that same order.
        /// </summary>
        internal void RaiseTransferFailed(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, ChannelTransferResult result, TransferType transfertype, string sipResponse,
            string targetUri, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnTransferFailed({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})", objChannel.ToString(),
                        sipTrunk, extension, zapuserid, username, Dictionaries.ChannelTransferResultToString(result),
                        Dictionaries.TransferTypeToString(transfertype), sipResponse, targetUri, ReceivingZapUser)
                    );
                if (OnTransferFailed != null) OnTransferFailed(this,
                    new TransferFailedEventArgs(objChannel, sipTrunk, extension, zapuserid, username, result,
                        transfertype, sipResponse, targetUri, ReceivingZapUser)
                    );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialFromTryingEventHandler OnDialFromTrying;

        /// <summary>
        /// Dial events carry the originating trunk and extension (fromTrunk, fromExten) where
        /// transfer events carry a transfer type and target URI.
        /// </summary>
        internal void RaiseDialFromTrying(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialFromTrying({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, fromTrunk, fromExten, ReceivingZapUser
                        )
                    );
                if (OnDialFromTrying != null)
                    OnDialFromTrying(this,
                        new ChannelDialEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialFromRingingEventHandler OnDialFromRinging;

        /// <summary>
        /// Same eight values as RaiseDialFromTrying, with the debug line and event changed to the
        /// ringing stage.
        /// </summary>
        internal void RaiseDialFromRinging(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialFromRinging({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, fromTrunk, fromExten, ReceivingZapUser
                        )
                    );
                if (OnDialFromRinging != null)
                    OnDialFromRinging(this,
                        new ChannelDialEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialTryingEventHandler OnDialTrying;

        /// <summary>
        /// The plain Dial stages use exactly the same args as the DialFrom stages; only the event
        /// distinguishes them.
        /// </summary>
        internal void RaiseDialTrying(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialTrying({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, fromTrunk, fromExten, ReceivingZapUser
                        )
                    );
                if (OnDialTrying != null)
                    OnDialTrying(this,
                        new ChannelDialEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialRingingEventHandler OnDialRinging;

        /// <summary>
        /// Ringing stage of the plain dial, same args shape.
        /// </summary>
        internal void RaiseDialRinging(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialRinging({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, fromTrunk, fromExten, ReceivingZapUser
                        )
                    );
                if (OnDialRinging != null)
                    OnDialRinging(this,
                        new ChannelDialEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialSucceededEventHandler OnDialSucceeded;

        /// <summary>
        /// Success carries no result value; only RaiseDialFailed passes a ChannelTransferResult.
        /// </summary>
        internal void RaiseDialSucceeded(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, int ReceivingZapUser)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialSucceeded({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", objChannel.ToString(), sipTrunk,
                        extension, zapuserid, username, fromTrunk, fromExten, ReceivingZapUser
                        )
                    );
                if (OnDialSucceeded != null)
                    OnDialSucceeded(this,
                        new ChannelDialEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, ReceivingZapUser)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event DialFailedEventHandler OnDialFailed;

        /// <summary>
        /// Extends the dial shape with result, SIP response and a free-text reason; reason is last
        /// both in the parameter list and in DialFailedEventArgs.
        /// </summary>
        internal void RaiseDialFailed(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, string fromTrunk, string fromExten, ChannelTransferResult result, string sipResponse,
            int ReceivingZapUser, string reason)
        {
            try
            {
                RaiseDebug(
                    string.Format("ZAP: OnDialFailed({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10})", objChannel.ToString(),
                        sipTrunk, extension, zapuserid, username, fromTrunk, fromExten,
                        Dictionaries.ChannelTransferResultToString(result), sipResponse, ReceivingZapUser, reason)
                    );
                if (OnDialFailed != null)
                    OnDialFailed(this,
                        new DialFailedEventArgs(objChannel, sipTrunk, extension, zapuserid, username, fromTrunk,
                            fromExten, result, sipResponse, ReceivingZapUser, reason)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event BridgeSucceededEventHandler OnBridgeSucceeded;

        /// <summary>
        /// The result is fixed to ChannelTransferResult.Success2, so both bridge events deliver a
        /// result in BridgedEventArgs.
        /// </summary>
        internal void RaiseBridgeSucceeded(Channel objChannel1, Channel objChannel2)
        {
            try
            {
                // Both channels are turned into strings for the log, so a null in either throws
                // here and the event is skipped.
                RaiseDebug(string.Format("ZAP: OnBridgeSucceeded({0}, {1})", objChannel1.ToString(), objChannel2.ToString()));
                if (OnBridgeSucceeded != null)
                    OnBridgeSucceeded(this,
                        new BridgedEventArgs(objChannel1, objChannel2, ChannelTransferResult.Success2));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event BridgeFailedEventHandler OnBridgeFailed;

        /// <summary>
        /// The failure result is supplied by the caller and logged through Dictionaries before
        /// being forwarded.
        /// </summary>
        internal void RaiseBridgeFailed(Channel objChannel1, Channel objChannel2, ChannelTransferResult enumResult)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnBridgeFailed({0}, {1}, {2})", objChannel1.ToString(), objChannel2.ToString(),
                    Dictionaries.ChannelTransferResultToString(enumResult)));
                if (OnBridgeFailed != null)
                    OnBridgeFailed(this, new BridgedEventArgs(objChannel1, objChannel2, enumResult));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event ChannelEnqueueFailedEventHandler OnChannelEnqueueFailed;

        /// <summary>
        /// Reports an enqueue failure with the same ChannelErrorEventArgs shape as the other
        /// channel failures.
        /// </summary>
        internal void RaiseChannelEnqueueFailed(string zytag, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelEnqueueFailed({0}, {1})", zytag, reason));
                if (OnChannelEnqueueFailed != null)
                    OnChannelEnqueueFailed(this, new ChannelErrorEventArgs(zytag, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event QueueSubscriptionsEventHandler OnQueueSubscriptions;

        /// <summary>
        /// Logs only the subscription count. A null list throws on Count, so the event is skipped
        /// and the exception is reported.
        /// </summary>
        internal void RaiseQueueSubscriptions(string queuename, List<UserSubscription> lstSubscriptions)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnQueueSubscriptions({0}, {1} subscriptions)", queuename,
                    lstSubscriptions.Count));
                if (OnQueueSubscriptions != null)
                    OnQueueSubscriptions(this, new QueueSubscriptionsEventArgs(queuename, lstSubscriptions));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event UserSubscriptionsEventHandler OnUserSubscriptions;

        /// <summary>
        /// Pairs a user with that user's queue subscriptions; the debug line logs the user and the
        /// count.
        /// </summary>
        internal void RaiseUserSubscriptions(ZapUser user, List<QueueSubscription> lstSubscriptions)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnUserSubscriptions({0}, {1} subscriptions)", user.ToString(),
                    lstSubscriptions.Count));
                if (OnUserSubscriptions != null)
                    OnUserSubscriptions(this, new UserSubscriptionsEventArgs(user, lstSubscriptions));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SubscriptionsAddedEventHandler OnSubscriptionsAdded;

        /// <summary>
        /// Same args type as OnUserSubscriptions, but the list here holds only the subscriptions
        /// that were added.
        /// </summary>
        internal void RaiseSubscriptionsAdded(ZapUser user, List<QueueSubscription> lstSubscriptions)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnSubscriptionsAdded({0}, {1} subscriptions)", user.ToString(),
                    lstSubscriptions.Count));
                if (OnSubscriptionsAdded != null)
                    OnSubscriptionsAdded(this, new UserSubscriptionsEventArgs(user, lstSubscriptions));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SubscriptionsRemovedEventHandler OnSubscriptionsRemoved;

        /// <summary>
        /// Mirror of RaiseSubscriptionsAdded for removed subscriptions.
        /// </summary>
        internal void RaiseSubscriptionsRemoved(ZapUser user, List<QueueSubscription> lstSubscriptions)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnSubscriptionsRemoved({0}, {1} subscriptions)", user.ToString(),
                    lstSubscriptions.Count));
                if (OnSubscriptionsRemoved != null)
                    OnSubscriptionsRemoved(this, new UserSubscriptionsEventArgs(user, lstSubscriptions));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelAddedEventHandler OnChannelAdded;

        /// <summary>
        /// Unlike RaiseChannelDetail there is no null check; a null channel fails in the debug line
        /// and goes to OnInternalError.
        /// </summary>
        internal void RaiseChannelAdded(ChannelDetail channel)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelAdded({0})", channel.ToString()));
                if (OnChannelAdded != null) OnChannelAdded(this, new ChannelDetailEventArgs(channel));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelRemovedEventHandler OnChannelRemoved;

        /// <summary>
        /// Carries only the removed channel's zyTag.
        /// </summary>
        internal void RaiseChannelRemoved(string zytag)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelRemoved({0})", zytag));
                if (OnChannelRemoved != null) OnChannelRemoved(this, new ZyTagEventArgs(zytag));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event QueueAddedEventHandler OnQueueAdded;

        /// <summary>
        /// Logs only args.Queuename and forwards the caller's args object unchanged.
        /// </summary>
        internal void RaiseQueueAdded(QueueDetailEventArgs args)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnQueueAdded({0})", args.Queuename));
                if (OnQueueAdded != null) OnQueueAdded(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event QueueRemovedEventHandler OnQueueRemoved;

        /// <summary>
        /// Shares QueueDetailEventArgs with OnQueueAdded and OnQueueDetail.
        /// </summary>
        internal void RaiseQueueRemoved(QueueDetailEventArgs args)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnQueueRemoved({0})", args.Queuename));
                if (OnQueueRemoved != null) OnQueueRemoved(this, args);
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelJoinedQueueEventHandler OnChannelJoinedQueue;

        /// <summary>
        /// Wraps the queue channel and queue name in ChannelJoinedQueueEventArgs; a null channel
        /// fails on ToString in the debug line.
        /// </summary>
        internal void RaiseChannelJoinedQueue(QueueChannel channel, string queuename)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelJoinedQueue({0}, {1})", channel.ToString(), queuename));
                if (OnChannelJoinedQueue != null)
                    OnChannelJoinedQueue(this, new ChannelJoinedQueueEventArgs(channel, queuename));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelLeftQueueEventHandler OnChannelLeftQueue;

        /// <summary>
        /// objChannel is not used in the debug line, so it can be null without affecting logging;
        /// it is still passed on in the args.
        /// </summary>
        internal void RaiseChannelLeftQueue(string zytag, string queuename, Channel objChannel)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelLeftQueue({0}, {1})", zytag, queuename));
                if (OnChannelLeftQueue != null)
                    OnChannelLeftQueue(this, new ChannelLeftQueueEventArgs(zytag, queuename, objChannel));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelLinkedEventHandler OnChannelLinked;

        /// <summary>
        /// Wraps the link in LinkEventArgs; its ToString supplies the debug text.
        /// </summary>
        internal void RaiseChannelLinked(Link link)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelLinked({0})", link.ToString()));
                if (OnChannelLinked != null) OnChannelLinked(this, new LinkEventArgs(link));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChannelUnlinkedEventHandler OnChannelUnlinked;

        /// <summary>
        /// An unlink carries only the zyTag, not the Link object given to RaiseChannelLinked.
        /// </summary>
        internal void RaiseChannelUnlinked(string zytag)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnChannelUnlinked({0})", zytag));
                if (OnChannelUnlinked != null) OnChannelUnlinked(this, new ZyTagEventArgs(zytag));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event PingEventHandler OnPing;

        /// <summary>
        /// Writes no debug line and drops handler exceptions without reporting them, unlike the
        /// other Raise methods.
        /// </summary>
        internal void RaisePing()
        {
            try
            {
                if (OnPing != null) OnPing(this, new EventArgs());
            }
            catch
            {
            }
        }

        public event MessageReceivedEventHandler OnMessageReceived;

        /// <summary>
        /// Logs the sender, content type and size in bytes, not the content. A null message throws
        /// on Length and ends up in OnInternalError.
        /// </summary>
        internal void RaiseMessageReceived(ZapUser sender, string contentType, byte[] message)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnMessageReceived(sender: {0}, type: {1}, size: {2} bytes)", sender.ToString(),
                    contentType, message.Length));
                if (OnMessageReceived != null)
                    OnMessageReceived(this, new MessageReceivedEventArgs(sender, contentType, message));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event CallbackOfferEventHandler OnCallbackOffer;

        /// <summary>
        /// previouslyOwned travels to handlers in OfferEventArgs; a null channel is reported
        /// instead of raised, as in RaiseChannelDetail.
        /// </summary>
        internal void RaiseCallbackOffer(ChannelDetail objChannel, bool previouslyOwned)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnCallbackOffer(" + objChannel + ")");
                    if (OnCallbackOffer != null)
                        OnCallbackOffer(this, new OfferEventArgs(objChannel, previouslyOwned));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseCallbackOffer => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackOfferFailedEventHandler OnCallbackOfferFailed;

        /// <summary>
        /// A null channel is reported rather than raised; otherwise the channel detail is
        /// forwarded.
        /// </summary>
        internal void RaiseCallbackOfferFailed(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnCallbackOfferFailed(" + objChannel + ")");
                    if (OnCallbackOfferFailed != null)
                        OnCallbackOfferFailed(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseCallbackOfferFailed => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackAcceptedEventHandler OnCallbackAccepted;

        /// <summary>
        /// Same null guard; the accepted callback channel reaches handlers in
        /// ChannelDetailEventArgs.
        /// </summary>
        internal void RaiseCallbackAccepted(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnCallbackAccepted(" + objChannel + ")");
                    if (OnCallbackAccepted != null)
                        OnCallbackAccepted(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseCallbackAccepted => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackAnnouncingEventHandler OnCallbackAnnouncing;

        /// <summary>
        /// No null check here; a null channel fails on ToString and the event is skipped.
        /// </summary>
        internal void RaiseCallbackAnnouncing(Channel objChannel, string queuename)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnCallbackAnnouncing({0}, {1})", objChannel.ToString(), queuename));
                if (OnCallbackAnnouncing != null)
                    OnCallbackAnnouncing(this, new CallbackAnnouncingEventArgs(objChannel, queuename));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallOfferEventHandler OnCallOffer;

        /// <summary>
        /// Same null guard and OfferEventArgs as RaiseCallbackOffer, for ordinary calls.
        /// </summary>
        internal void RaiseCallOffer(ChannelDetail objChannel, bool previouslyOwned)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnCallOffer(" + objChannel + ")");
                    if (OnCallOffer != null)
                        OnCallOffer(this, new OfferEventArgs(objChannel, previouslyOwned));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseCallOffer => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallOfferFailedEventHandler OnCallOfferFailed;

        /// <summary>
        /// The debug line puts the reason before the channel; result and reason both reach handlers
        /// in CallOfferFailedEventArgs.
        /// </summary>
        internal void RaiseCallOfferFailed(ChannelDetail objChannel, ChannelTransferResult result, string reason)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug(string.Format("ZAP: OnCallOfferFailed({0}): {1}", reason, objChannel));
                    if (OnCallOfferFailed != null)
                        OnCallOfferFailed(this, new CallOfferFailedEventArgs(objChannel, result, reason));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseCallOfferFailed => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event CallbackListenTryingEventHandler OnCallbackListenTrying;

        /// <summary>
        /// Wraps trunk and extension into a Destination and fills the result with
        /// ChannelTransferResult.Other, the message length with -1 and the reason with empty text.
        /// </summary>
        internal void RaiseCallbackListenTrying(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username)
        {
            try
            {
                // The debug line reads objChannel.CallbackZyTag, so a null channel throws here and
                // no event is fired.
                RaiseDebug(string.Format("ZAP: OnCallbackListenTrying({0}, {1}, {2}, {3}, {4}, {5})", objChannel,
                    objChannel.CallbackZyTag, sipTrunk, extension, zapuserid, username));
                if (OnCallbackListenTrying != null)
                    OnCallbackListenTrying(this,
                        new CallbackListenEventArgs(objChannel, new Destination(sipTrunk, extension), zapuserid, username,
                            ChannelTransferResult.Other, -1, "")
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackListenRingingEventHandler OnCallbackListenRinging;

        /// <summary>
        /// Same fixed values as the trying stage: result Other, message length -1, empty reason.
        /// </summary>
        internal void RaiseCallbackListenRinging(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnCallbackListenRinging({0}, {1}, {2}, {3}, {4}, {5})", objChannel,
                    objChannel.CallbackZyTag, sipTrunk, extension, zapuserid, username));
                if (OnCallbackListenRinging != null)
                    OnCallbackListenRinging(this,
                        new CallbackListenEventArgs(objChannel, new Destination(sipTrunk, extension), zapuserid, username,
                            ChannelTransferResult.Other, -1, "")
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackListenPlayingEventHandler OnCallbackListenPlaying;

        /// <summary>
        /// The first listen stage that forwards a real msgSecs; the result is still Other.
        /// </summary>
        internal void RaiseCallbackListenPlaying(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, int msgSecs)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnCallbackListenPlaying({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel,
                    objChannel.CallbackZyTag, sipTrunk, extension, zapuserid, username, msgSecs));
                if (OnCallbackListenPlaying != null)
                    OnCallbackListenPlaying(this,
                        new CallbackListenEventArgs(objChannel, new Destination(sipTrunk, extension), zapuserid, username,
                            ChannelTransferResult.Other, msgSecs, "")
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackListenSucceededEventHandler OnCallbackListenSucceeded;

        /// <summary>
        /// The result becomes ChannelTransferResult.Success and msgSecs is forwarded.
        /// </summary>
        internal void RaiseCallbackListenSucceeded(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, int msgSecs)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnCallbackListenSucceeded({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel,
                    objChannel.CallbackZyTag, sipTrunk, extension, zapuserid, username, msgSecs));
                if (OnCallbackListenSucceeded != null)
                    OnCallbackListenSucceeded(this,
                        new CallbackListenEventArgs(objChannel, new Destination(sipTrunk, extension), zapuserid, username,
                            ChannelTransferResult.Success, msgSecs, "")
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event CallbackListenFailedEventHandler OnCallbackListenFailed;

        /// <summary>
        /// The message length goes back to -1, while the caller's result and reason are forwarded;
        /// the debug line logs the reason but not the result.
        /// </summary>
        internal void RaiseCallbackListenFailed(Channel objChannel, string sipTrunk, string extension, int zapuserid,
            string username, ChannelTransferResult result, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnCallbackListenFailed({0}, {1}, {2}, {3}, {4}, {5}, {6})", objChannel,
                    objChannel.CallbackZyTag, sipTrunk, extension, zapuserid, username, reason));
                if (OnCallbackListenFailed != null)
                    OnCallbackListenFailed(this,
                        new CallbackListenEventArgs(objChannel, new Destination(sipTrunk, extension), zapuserid, username,
                            result, -1, reason)
                        );
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SendDtmfFailedEventHandler OnSendDtmfFailed;

        /// <summary>
        /// SendDtmfEventArgs takes dtmf first and zyTag second, the reverse of this method's
        /// parameters.
        /// </summary>
        internal void RaiseSendDtmfFailed(string zyTag, string dtmf, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnSendDtmfFailed({0}, {1}, {2})", zyTag, dtmf, reason));
                if (OnSendDtmfFailed != null)
                    OnSendDtmfFailed(this, new SendDtmfEventArgs(dtmf, zyTag, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SendDtmfSucceededEventHandler OnSendDtmfSucceeded;

        /// <summary>
        /// Uses the same argument swap as the failure path, and a reason is passed on success too.
        /// </summary>
        internal void RaiseSendDtmfSucceeded(string zyTag, string dtmf, string reason)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnSendDtmfSucceeded({0}, {1}, {2})", zyTag, dtmf, reason));
                if (OnSendDtmfSucceeded != null)
                    OnSendDtmfSucceeded(this, new SendDtmfEventArgs(dtmf, zyTag, reason));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChatServerDisconnectedEventHandler OnChatServerDisconnected;

        /// <summary>
        /// Changes no ZapClient state; ChatState keeps its value when the chat server drops.
        /// </summary>
        internal void RaiseChatDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnChatServerDisconnected");
                if (OnChatServerDisconnected != null) OnChatServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ChatServerReconectedEventHandler OnChatServerReconected;

        /// <summary>
        /// Reconnect notice with no args payload and no local state change.
        /// </summary>
        internal void RaiseChatReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnChatServerReconected()");
                if (OnChatServerReconected != null) OnChatServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MailServerDisconnectedEventHandler OnMailServerDisconnected;

        /// <summary>
        /// Mail server loss is only signalled; MailState is left as it is.
        /// </summary>
        internal void RaiseMailDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnMailServerDisconnected");
                if (OnMailServerDisconnected != null) OnMailServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MailServerReconectedEventHandler OnMailServerReconected;

        /// <summary>
        /// Signal only; no field is reset when the mail server returns.
        /// </summary>
        internal void RaiseMailReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnMailServerReconected()");
                if (OnMailServerReconected != null) OnMailServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SocialServerDisconnectedEventHandler OnSocialServerDisconnected;

        /// <summary>
        /// SocialState is not changed here; only subscribers learn of the drop.
        /// </summary>
        internal void RaiseSocialDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnSocialServerDisconnected");
                if (OnSocialServerDisconnected != null) OnSocialServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SocialServerReconectedEventHandler OnSocialServerReconected;

        /// <summary>
        /// Signal only, mirroring RaiseSocialDisconnected.
        /// </summary>
        internal void RaiseSocialReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnSocialServerReconected()");
                if (OnSocialServerReconected != null) OnSocialServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SocialAcceptedEventHandler OnSocialAccepted;

        /// <summary>
        /// Same null guard as the other ChannelDetail events; the accepted social channel is
        /// forwarded.
        /// </summary>
        internal void RaiseSocialAccepted(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnSocialAccepted(" + objChannel + ")");
                    if (OnSocialAccepted != null)
                        OnSocialAccepted(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSocialAccepted => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }


        public event BroadworksServerDisconnectedEventHandler OnBroadworksServerDisconnected;

        /// <summary>
        /// Broadworks loss is signalled without touching BroadworksExtension.
        /// </summary>
        internal void RaiseBroadworksDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnBroadworksServerDisconnected");
                if (OnBroadworksServerDisconnected != null) OnBroadworksServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event BroadworksServerReconectedEventHandler OnBroadworksServerReconected;

        /// <summary>
        /// Signal only; the debug line is the sole side effect besides the event.
        /// </summary>
        internal void RaiseBroadworksReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnBroadworksServerReconected()");
                if (OnBroadworksServerReconected != null) OnBroadworksServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event LyncServerDisconnectedEventHandler OnLyncServerDisconnected;

        /// <summary>
        /// Lync loss is signalled without touching LyncVoiceExtension.
        /// </summary>
        internal void RaiseLyncDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnLyncServerDisconnected");
                if (OnLyncServerDisconnected != null) OnLyncServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event LyncServerReconectedEventHandler OnLyncServerReconected;

        /// <summary>
        /// Signal only, mirroring RaiseLyncDisconnected.
        /// </summary>
        internal void RaiseLyncReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnLyncServerReconected()");
                if (OnLyncServerReconected != null) OnLyncServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event XmppServerDisconnectedEventHandler OnXmppServerDisconnected;

        /// <summary>
        /// Xmpp loss is signalled without touching XmppExtension.
        /// </summary>
        internal void RaiseXmppDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnXmppServerDisconnected");
                if (OnXmppServerDisconnected != null) OnXmppServerDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event XmppServerReconectedEventHandler OnXmppServerReconected;

        /// <summary>
        /// Signal only, mirroring RaiseXmppDisconnected.
        /// </summary>
        internal void RaiseXmppReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnXmppServerReconected()");
                if (OnXmppServerReconected != null) OnXmppServerReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SmDisconnectedEventHandler OnSmDisconnected;

        /// <summary>
        /// Sm loss is signalled with plain EventArgs; no reason is passed.
        /// </summary>
        internal void RaiseSmDisconnected()
        {
            try
            {
                RaiseDebug("ZAP: OnSmDisconnected");
                if (OnSmDisconnected != null) OnSmDisconnected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SmReconectedEventHandler OnSmReconected;

        /// <summary>
        /// Signal only, mirroring RaiseSmDisconnected.
        /// </summary>
        internal void RaiseSmReconected()
        {
            try
            {
                RaiseDebug("ZAP: OnSmReconected()");
                if (OnSmReconected != null) OnSmReconected(this, new EventArgs());
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ConnectionsEventHandler OnConnections;

        /// <summary>
        /// Wraps the QmConnections snapshot in ConnectionsEventArgs; the debug line logs no detail
        /// of it.
        /// </summary>
        internal void RaiseConnections(QmConnections connections)
        {
            try
            {
                RaiseDebug("ZAP: Connections()");
                if (OnConnections != null) OnConnections(this, new ConnectionsEventArgs(connections));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent -> Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event StandbyChangedEventHandler OnStandbyChanged;

        /// <summary>
        /// Example: ("support", true) logs "ZAP: OnStandbyChanged(support:Enabled)", and false logs
        /// Disabled; the raw bool reaches handlers.
        /// </summary>
        internal void RaiseStandbyChanged(string queuename, bool standbyActive)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnStandbyChanged({0}:{1})", queuename,
                    standbyActive ? "Enabled" : "Disabled"));
                if (OnStandbyChanged != null) OnStandbyChanged(this, new StandbyChangedEventArgs(queuename, standbyActive));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MonitoredChangedEventHandler OnMonitoredChanged;

        /// <summary>
        /// Example: ("support", false) logs "ZAP: OnMonitoredChanged(support:Unmonitored)"; true
        /// logs Monitored.
        /// </summary>
        internal void RaiseMonitoredChanged(string queuename, bool isMonitored)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnMonitoredChanged({0}:{1})", queuename,
                    isMonitored ? "Monitored" : "Unmonitored"));
                if (OnMonitoredChanged != null) OnMonitoredChanged(this, new MonitoredChangedEventArgs(queuename, isMonitored));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MailOfferEventHandler OnMailOffer;

        /// <summary>
        /// Mail counterpart of RaiseCallOffer: null guard plus OfferEventArgs with previouslyOwned.
        /// </summary>
        internal void RaiseMailOffer(ChannelDetail objChannel, bool previouslyOwned)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnMailOffer(" + objChannel + ")");
                    if (OnMailOffer != null)
                        OnMailOffer(this, new OfferEventArgs(objChannel, previouslyOwned));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseMailOffer => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MailOfferFailedEventHandler OnMailOfferFailed;

        /// <summary>
        /// Null guard, then the failed mail channel is forwarded.
        /// </summary>
        internal void RaiseMailOfferFailed(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnMailOfferFailed(" + objChannel + ")");
                    if (OnMailOfferFailed != null)
                        OnMailOfferFailed(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseMailOfferFailed => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event MailAcceptedEventHandler OnMailAccepted;

        /// <summary>
        /// Null guard, then the accepted mail channel is forwarded.
        /// </summary>
        internal void RaiseMailAccepted(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnMailAccepted(" + objChannel + ")");
                    if (OnMailAccepted != null)
                        OnMailAccepted(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseMailAccepted => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SpyTryingEventHandler OnSpyTrying;

        /// <summary>
        /// Only the channel is null-checked; fromDestination is passed through as given.
        /// </summary>
        internal void RaiseSpyTrying(ChannelDetail objChannel, Destination fromDestination)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnSpyTrying(" + objChannel + ")");
                    if (OnSpyTrying != null)
                        OnSpyTrying(this, new SpyEventArgs(objChannel, fromDestination));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSpyTrying => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SpyRingingEventHandler OnSpyRinging;

        /// <summary>
        /// Same shape as RaiseSpyTrying for the ringing stage.
        /// </summary>
        internal void RaiseSpyRinging(ChannelDetail objChannel, Destination fromDestination)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnSpyRinging(" + objChannel + ")");
                    if (OnSpyRinging != null)
                        OnSpyRinging(this, new SpyEventArgs(objChannel, fromDestination));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSpyRinging => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SpySuccessEventHandler OnSpySuccess;

        /// <summary>
        /// Adds the spy mode that took effect; fromDestination is again unchecked.
        /// </summary>
        internal void RaiseSpySuccess(ChannelDetail objChannel, Destination fromDestination, SpyMode spyMode)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnSpySuccess(" + objChannel + ")");
                    if (OnSpySuccess != null)
                        OnSpySuccess(this, new SpySuccessEventArgs(objChannel, fromDestination, spyMode));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSpySuccess => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SpyFailedEventHandler OnSpyFailed;

        /// <summary>
        /// Carries spy tag, spy client ID, reason and result besides the channel; only channel and
        /// reason appear in the debug line.
        /// </summary>
        internal void RaiseSpyFailed(ChannelDetail objChannel, Destination fromDestination, string spyTag,
            int spyClientID, string reason, ChannelTransferResult result)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug(string.Format("ZAP: OnSpyFailed({0}, {1})", objChannel, reason));
                    if (OnSpyFailed != null)
                        OnSpyFailed(this,
                            new SpyFailedEventArgs(objChannel, fromDestination, spyTag, spyClientID, reason, result));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSpyFailed => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event SpiesUpdatedEventHandler OnSpiesUpdated;

        /// <summary>
        /// Logs twice; the second line reads objChannel.Spies.Count, so a null Spies collection
        /// throws there and the event is skipped.
        /// </summary>
        internal void RaiseSpiesUpdated(ChannelDetail objChannel)
        {
            try
            {
                if (objChannel != null)
                {
                    RaiseDebug("ZAP: OnSpiesUpdated(" + objChannel + ")");
                    RaiseDebug("ZAP: OnSpiesUpdated(" + objChannel.Spies.Count + " spies)");
                    if (OnSpiesUpdated != null)
                        OnSpiesUpdated(this, new ChannelDetailEventArgs(objChannel));
                }
                else
                {
                    try
                    {
                        RaiseInternalError("RaiseSpiesUpdated => Exception: Channel was NULL");
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ToggleTryingEventHandler OnToggleTrying;

        /// <summary>
        /// Builds ToggleEventArgs with an empty reason and true in the fourth slot, the slot
        /// RaiseToggleFailed fills from hasActiveLine.
        /// </summary>
        internal void RaiseToggleTrying(ToggleType ToggleType, int ZapUserID)
        {
            try
            {
                RaiseDebug("ZAP: OnToggleTrying(" + Dictionaries.ToggleTypeToString(ToggleType) + ")");
                if (OnToggleTrying != null)
                    OnToggleTrying(this, new ToggleEventArgs(ToggleType, ZapUserID, "", true));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        public event ToggleFailedEventHandler OnToggleFailed;

        /// <summary>
        /// Always reports ToggleType.Unknown; the caller supplies only the reason, user ID and
        /// active-line flag.
        /// </summary>
        internal void RaiseToggleFailed(string reason, int ZapUserID, bool hasActiveLine)
        {
            try
            {
                RaiseDebug(string.Format("ZAP: OnToggleFailed({0})", reason));
                if (OnToggleFailed != null)
                    OnToggleFailed(this, new ToggleEventArgs(ToggleType.Unknown, ZapUserID, reason, hasActiveLine));
            }
            catch (Exception exc)
            {
                try
                {
                    RaiseInternalError("RaiseEvent => Exception: " + exc);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Private variables

        /// <summary>
        /// Exposes the one ZapSocket built in the constructor; mObjSocket is never reassigned in
        /// this class.
        /// </summary>
        internal ZapSocket Socket
        {
            get { return mObjSocket; }
        }

        /// <summary>
        /// The message builder every command uses; like the socket it is created once in the
        /// constructor.
        /// </summary>
        internal Creator Creator
        {
            get { return mObjCreator; }
        }

        /// <summary>
        /// Non-null only at Admin level; RaiseLoggedIn creates or drops it.
        /// </summary>
        private ZapClientAdmin mObjAdmin;
        /// <summary>
        /// UTF-8, shared by the socket and the creator from construction on.
        /// </summary>
        private Encoding mObjEncoding;
        private ZapSocket mObjSocket;
        private Creator mObjCreator;
        /// <summary>
        /// Session phase checked by every command guard. It is not initialised here, so it starts
        /// at AccessLevel's default value, and Connect proceeds only from Closed.
        /// </summary>
        private AccessLevel mEnumAccessLevel;
        /// <summary>
        /// Taken only around the access-level transitions in Connect, ConnectThread and Close; the
        /// other writers and readers of mEnumAccessLevel do not take it.
        /// </summary>
        private readonly object mObjStateLock = new object();
        /// <summary>
        /// Set by Login; an empty or null value there forces the chat state to Disabled.
        /// </summary>
        private string mStrChatUri;
        /// <summary>
        /// Written by Login, SetUserMode and the own-user sync in RaiseUserUpdated and
        /// RaiseUserSetUnavailable.
        /// </summary>
        private bool mBolAllowTransfer;
        /// <summary>
        /// Set only by Login; SetListenGreeting sends a new value without updating this field.
        /// </summary>
        private bool mBolListenGreeting;
        /// <summary>
        /// Set only by Login and returned by DoCallOffer.
        /// </summary>
        private bool mBolDoCallOffer;

        /// <summary>
        /// Remembered by Connect for ConnectThread to read; a port of -1 means Connect has not run
        /// yet.
        /// </summary>
        private string mStrQueueManagerIP = "";
        private int mIntQueueManagerPort = -1;
        /// <summary>
        /// Username and display name change only in Login.
        /// </summary>
        private string mStrUsername = "";
        private string mStrDisplayname = "";
        /// <summary>
        /// Trunk and extension are written by Login, SetUserDestination and RaiseUserUpdated;
        /// together they form the Destination property.
        /// </summary>
        private string mStrSipTrunk = "";
        private string mStrExtension = "";
        /// <summary>
        /// The three extra extensions are stored by Login only and never synced from server
        /// updates.
        /// </summary>
        private string mStrBroadworksExtension = "";
        private string mStrLyncVoiceExtension = "";
        private string mStrXmppExtension = "";
        /// <summary>
        /// Never Unknown: Login maps Unknown to Asterisk and RaiseUserUpdated ignores Unknown.
        /// </summary>
        private VoiceType mEnumVoiceType = VoiceType.Asterisk;

        /// <summary>
        /// -1 until RaiseLoggedIn; GetSubscriptions refuses while it is negative.
        /// </summary>
        private int mIntZapUserID = -1;
        /// <summary>
        /// Mode and state stay Unknown until Login stores the requested values.
        /// </summary>
        private UserMode mEnumMode = UserMode.Unknown;
        private UserState mEnumState = UserState.Unknown;
        /// <summary>
        /// Starts as a default WorkState, so the WorkState property is not null before Login.
        /// </summary>
        private WorkState mObjWorkState = new WorkState();
        private UserChatState mEnumChatState = UserChatState.Unknown;
        private UserMailState mEnumMailState = UserMailState.Unknown;
        private UserSocialState mEnumSocialState = UserSocialState.Unknown;
        /// <summary>
        /// Defaults to Switch until Login stores the caller's client type.
        /// </summary>
        private ClientType mEnumClientType = ClientType.Switch;
        /// <summary>
        /// Empty until RaiseConnected stores the server version.
        /// </summary>
        private string mStrServerVersion = "";
        /// <summary>
        /// Filled by the constructor from the assembly's product version.
        /// </summary>
        private string mStrZapVersion = "";
        private string mStrClientVersion = "";
        private string mStrGreetingFile = "";
        private string mStrDialLanguage = "";
        private string mStrDialMoH = "";
        /// <summary>
        /// Defaults to true until Login stores the caller's value.
        /// </summary>
        private bool mBolAllowCallback = true;
        /// <summary>
        /// -1 until Login stores the caller's timer ID.
        /// </summary>
        private int mIntClientTimerID = -1;

        #endregion

        #region public properties

        /// <summary>
        /// Reads the socket's own flag rather than AccessLevel, so the two are tracked separately.
        /// </summary>
        public bool Connected
        {
            get { return mObjSocket.Connected; }
        }

        /// <summary>
        /// Returns the queue-manager address last given to Connect, or empty text before any
        /// Connect.
        /// </summary>
        public string AmiProxyIP
        {
            get { return mStrQueueManagerIP; }
        }

        /// <summary>
        /// Returns the port last given to Connect, or -1 before any Connect.
        /// </summary>
        public int AmiProxyPort
        {
            get { return mIntQueueManagerPort; }
        }

        public string Username
        {
            get { return mStrUsername; }
        }

        public string Displayname
        {
            get { return mStrDisplayname; }
        }

        /// <summary>
        /// -1 before login, then the ID reported by RaiseLoggedIn.
        /// </summary>
        public int ZapUserID
        {
            get { return mIntZapUserID; }
        }

        public string SipTrunk
        {
            get { return mStrSipTrunk; }
        }

        public string Extension
        {
            get { return mStrExtension; }
        }

        /// <summary>
        /// Builds a new Destination on every read from the current trunk and extension, so changing
        /// the returned object does not change this client.
        /// </summary>
        public Destination Destination
        {
            get { return new Destination(mStrSipTrunk, mStrExtension); }
        }

        public string BroadworksExtension
        {
            get { return mStrBroadworksExtension; }
        }

        public string LyncVoiceExtension
        {
            get { return mStrLyncVoiceExtension; }
        }

        public string XmppExtension
        {
            get { return mStrXmppExtension; }
        }

        /// <summary>
        /// Never Unknown; see Login and RaiseUserUpdated.
        /// </summary>
        public VoiceType VoiceType
        {
            get { return mEnumVoiceType; }
        }

        /// <summary>
        /// Read without mObjStateLock, so a value read here can be overtaken by a concurrent
        /// Connect or Close.
        /// </summary>
        public AccessLevel AccessLevel
        {
            get { return mEnumAccessLevel; }
        }

        /// <summary>
        /// Null unless the last RaiseLoggedIn reported Admin.
        /// </summary>
        public ZapClientAdmin Admin
        {
            get { return mObjAdmin; }
        }

        public UserMode Mode
        {
            get { return mEnumMode; }
        }

        public bool AllowTransfer
        {
            get { return mBolAllowTransfer; }
        }

        public UserState State
        {
            get { return mEnumState; }
        }

        /// <summary>
        /// Returns the stored WorkState object itself; SetUserWorkState and RaiseUserUpdated
        /// replace it rather than change it.
        /// </summary>
        public WorkState WorkState
        {
            get { return mObjWorkState; }
        }

        /// <summary>
        /// The chat URI from Login; it is not synced from server updates.
        /// </summary>
        public string ChatUri
        {
            get { return mStrChatUri; }
        }

        public UserChatState ChatState
        {
            get { return mEnumChatState; }
        }

        public UserMailState MailState
        {
            get { return mEnumMailState; }
        }

        public UserSocialState SocialState
        {
            get { return mEnumSocialState; }
        }

        /// <summary>
        /// Empty until RaiseConnected has run.
        /// </summary>
        public string ServerVersion
        {
            get { return mStrServerVersion; }
        }

        /// <summary>
        /// The assembly's product version, or "???" if the constructor could not read it.
        /// </summary>
        public string ZapVersion
        {
            get { return mStrZapVersion; }
        }

        /// <summary>
        /// Pure pass-through to the socket's setting; the client keeps no copy.
        /// </summary>
        public bool PingCheckEnabled
        {
            get { return mObjSocket.PingCheckEnabled; }
            set { mObjSocket.PingCheckEnabled = value; }
        }

        public ClientType ClientType
        {
            get { return mEnumClientType; }
        }

        public string ClientVersion
        {
            get { return mStrClientVersion; }
        }

        public string GreetingFile
        {
            get { return mStrGreetingFile; }
        }

        public bool ListenGreeting
        {
            get { return mBolListenGreeting; }
        }

        public bool DoCallOffer
        {
            get { return mBolDoCallOffer; }
        }

        /// <summary>
        /// Maps null to empty text, so Dial always passes a non-null language. Example: after Login
        /// with dialLanguage null this returns "".
        /// </summary>
        public string DialLanguage
        {
            get
            {
                if (!string.IsNullOrEmpty(mStrDialLanguage))
                    return mStrDialLanguage;
                return "";
            }
        }

        /// <summary>
        /// Same null-to-empty mapping for the music-on-hold setting used by Dial.
        /// </summary>
        public string DialMoH
        {
            get
            {
                if (!string.IsNullOrEmpty(mStrDialMoH))
                    return mStrDialMoH;
                return "";
            }
        }

        public bool AllowCallback
        {
            get { return mBolAllowCallback; }
        }

        public int ClientTimerID
        {
            get { return mIntClientTimerID; }
        }

        /// <summary>
        /// Internal access to the UTF-8 encoding shared with the socket and creator.
        /// </summary>
        internal Encoding Encoding
        {
            get { return mObjEncoding; }
        }

        #endregion

        #region Constructor

        // Constructor
        public ZapClient()
        {
            // The encoding is set first because both the socket and the creator are built with it.
            mObjEncoding = Encoding.UTF8;
            // Passed to ZapSocket as its read buffer size.
            var intReadBuffSize = 20000;
            // The socket gets a back-reference to this client.
            mObjSocket = new ZapSocket(this, mObjEncoding, intReadBuffSize);
            mObjCreator = new Creator(mObjEncoding);

            try
            {
                // Reads the product version of the assembly file this code was loaded from; any
                // failure leaves "???" in place.
                var objVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                mStrZapVersion = objVersionInfo.ProductVersion;
            }
            catch
            {
                mStrZapVersion = "???";
            }
        }

        #endregion

        #region Connect/Close functions

        /// <summary>
        /// Connect to the AMI Proxy (queueManager) service 
        /// </summary>
        /// <param name="queueManagerIP">The IP of the AMI Proxy</param>
        /// <param name="queueManagerPort">AMI Proxy (queueManager) port</param>
        /// <returns>
        /// 0: No errors. 
        /// 1: The client is not closed.
        /// </returns>
        public int Connect(string queueManagerIP, int queueManagerPort)
        {
            // Uses a 5000 ms connect timeout.
            return Connect(queueManagerIP, queueManagerPort, 5000);
        }

        /// <summary>
        /// Connect to the AMI Proxy (queueManager) service 
        /// </summary>
        /// <param name="queueManagerIP">The IP of the AMI Proxy</param>
        /// <param name="queueManagerPort">AMI Proxy (queueManager) port</param>
        /// <param name="timeoutMilSecs">time (in milliseconds) to try to connect before giving up</param>
        /// <returns>
        /// 0: No errors. 
        /// 1: The client is not closed.
        /// </returns>
        public int Connect(string queueManagerIP, int queueManagerPort, int timeoutMilSecs)
        {
            // The check and the transition run under the lock, so two concurrent Connect calls
            // cannot both see Closed; the second one gets 1.
            lock (mObjStateLock)
            {
                if (mEnumAccessLevel != AccessLevel.Closed)
                {
                    // The debug text differs by level, but every non-Closed level, including
                    // Connected, User and Admin, returns 1.
                    if (mEnumAccessLevel == AccessLevel.Connecting)
                    {
                        RaiseDebug(string.Format("ZAP: Connect({0}, {1}  ignored - already trying to connect)", queueManagerIP, queueManagerPort));
                    }
                    else if (mEnumAccessLevel == AccessLevel.Disconnecting)
                    {
                        RaiseDebug(string.Format("ZAP: Connect({0}, {1}  ignored - In the process of disconnecting. Wait for OnClosed)", queueManagerIP, queueManagerPort));
                    }
                    else
                        RaiseDebug(string.Format("ZAP: Connect({0}, {1}  ignored. (state is not \"closed\" ({2})", queueManagerIP, queueManagerPort, mEnumAccessLevel.ToString()));
                    return 1;
                }
                // Claims Connecting before releasing the lock; the address, port and thread setup
                // happen afterwards.
                mEnumAccessLevel = AccessLevel.Connecting;
            }
            RaiseDebug(string.Format("ZAP: Connect({0}, {1})", queueManagerIP, queueManagerPort));
            // Stored for ConnectThread, which reads these fields rather than taking parameters.
            mStrQueueManagerIP = queueManagerIP;
            mIntQueueManagerPort = queueManagerPort;
            // The blocking socket connect runs on a new thread, so 0 only means the attempt has
            // started; failures arrive later through OnConnectFailed.
            var objThread = new Thread(ConnectThread);
            // The timeout is boxed as the thread's object parameter and unboxed in ConnectThread.
            objThread.Start(timeoutMilSecs);
            return 0;
        }

        /// <summary>
        /// Runs the socket connect and then the first request. A negative connect result resets
        /// Connecting to Closed and reports failure. Otherwise it sends the nonce request, and a
        /// negative send result closes the client and reports failure.
        /// </summary>
        private void ConnectThread(object parm)
        {
            // The unboxing cast matches the int that Connect passes to Start.
            var intTimeoutMilSecs = (int)parm;
            // Connecting is set in Connect before this thread starts.
            try
            {
                var intConnectReturns = mObjSocket.Connect(mStrQueueManagerIP, mIntQueueManagerPort, intTimeoutMilSecs);
                // Only negative values count as failure; 0 and positive results go on to the nonce
                // request.
                if (intConnectReturns < 0)
                {
                    // Resets only while still Connecting, so a Close that already moved the level
                    // to Disconnecting is not overwritten.
                    lock (mObjStateLock)
                        if (mEnumAccessLevel == AccessLevel.Connecting)
                            mEnumAccessLevel = AccessLevel.Closed;
                    RaiseConnectFailed("Connect() returned " + intConnectReturns);
                }
                else
                {
                    // The first message after connecting asks for a nonce. Login cannot proceed
                    // until RaiseConnected moves the level to Connected.
                    var intSendReturns = mObjSocket.Send(mObjCreator.MakeGetNonce());
                    if (intSendReturns < 0)
                    {
                        // Close runs before the failure event, so handlers see Disconnecting
                        // rather than Connecting; the level reaches Closed only when RaiseClosed
                        // runs.
                        Close();
                        RaiseConnectFailed("ConnectThread(): SendReturned " + intSendReturns);
                    }
                }
            }
            catch
            {
                // Any exception gets the same treatment as a negative connect result: reset if
                // still Connecting, then report.
                lock (mObjStateLock)
                    if (mEnumAccessLevel == AccessLevel.Connecting)
                        mEnumAccessLevel = AccessLevel.Closed;
                RaiseConnectFailed("Exception in ConnectThread()");
            }
        }


        /// <summary>
        /// Login to the AMI Proxy (queueManager) service 
        /// </summary>
        /// <param name="username">username (usually a number)</param>
        /// <param name="displayname">displayname</param>
        /// <param name="siptrunk">The current sip trunk</param>
        /// <param name="extension">The extension sip trunk</param>
        /// <param name="cryptString">encypted string created by calculating PENDING_NONCE ^ PASSWORD via Crypt function</param>
        /// <param name="state">The current user state</param>
        /// <param name="workState">The current user work state</param>
        /// <param name="mode">The current user mode</param>
        /// <param name="allowTransfer">How clients are allowed to transfer calls</param>
        /// <param name="clientType">Switch or Desktop</param>
        /// <param name="greetingFile">Path to greetingfile for outgoing (desktop) calls</param>
        /// <param name="listenGreeting">Listen when greeting is played for outgoing (desktop) calls</param>
        /// <param name="doCallOffer">Do callOffer for outgoing (desktop) calls</param>
        /// <param name="dialLanguage">Msg Language for outgoing (desktop) calls</param>
        /// <param name="dialMoH">Music on Hold for outgoing (desktop) calls</param>
        /// <param name="chatState">The current user's chat state</param>
        /// <param name="chatUri">The user's chat uri</param>
        /// <param name="allowCallback">Whether the user allows callbacks or not</param>
        /// <param name="mailState">The current user's mail state</param>
        /// <param name="clientTimerID">Timer ID for this client</param>
        /// <param name="voiceType">The user's voicetype</param>
        /// <param name="socialState">The current user's social state</param>
        /// <param name="broadworksExtension">The current user's broadworks call state</param>
        /// <param name="lyncVoiceExtension">The current user's lync voice extension</param>
        /// <param name="xmppExtension">The current user's xmpp extension</param>
        /// <param name="federatedState">The current federated state</param>
        /// <param name="clientVersion">Client version</param>
        /// <returns></returns>
        public int Login(string username, string displayname, string siptrunk, string extension, string cryptString, UserState state,
            WorkState workState, UserMode mode, bool allowTransfer, ClientType clientType, string greetingFile, bool listenGreeting, bool doCallOffer,
            string dialLanguage, string dialMoH, UserChatState chatState, string chatUri, bool allowCallback, UserMailState mailState, int clientTimerID,
            VoiceType voiceType, UserSocialState socialState, string broadworksExtension, string lyncVoiceExtension, string xmppExtension,
            UserState federatedState, string clientVersion)
        {
            // Closed, Connecting and Disconnecting return -1 and an already logged-in client (User
            // or Admin) returns 1. Only a level not listed, such as Connected, goes on to send the
            // login.
            switch (mEnumAccessLevel)
            {
                case AccessLevel.Closed:
                    return -1;
                case AccessLevel.Connecting:
                    return -1;
                case AccessLevel.User:
                case AccessLevel.Admin:
                    return 1;
                case AccessLevel.Disconnecting:
                    return -1;
            }
            // Logs most parameters but never cryptString; voice type, social state, timer ID and
            // the three extensions are not logged either.
            RaiseDebug(
                string.Format("ZAP: Login(usr: {0}, disp: {1}, sip: {2}, ext: {3}, state: {4}, workstate: {5}, mode: {6}, followMe: {7}, ClientType: {8}, greeting: {9}, listen: {10}, callOffer: {11}, lang: {12}, moh: {13}, chatState: {14}, chatUri: {15}, allowCallback: {16}, mailState: {17}, federatedState: {18}, version: {19})",
                    username, displayname, siptrunk, extension, Dictionaries.UserStateToString(state),
                    Dictionaries.UserWorkStateToString((workState ?? new WorkState()).State), Dictionaries.UserModeToString(mode),
                    allowTransfer ? "True" : "False", Dictionaries.ClientTypeToString(clientType), greetingFile,
                    listenGreeting ? "true" : "false", doCallOffer ? "true" : "false", dialLanguage, dialMoH,
                    Dictionaries.UserChatStateToString(chatState), chatUri, allowCallback ? "true" : "false",
                    Dictionaries.UserMailStateToString(mailState), Dictionaries.UserStateToString(federatedState), clientVersion));
            // Local fields are stored before the send, so properties show the requested values
            // even if the send fails. RaiseLoggedIn later supplies only the access level and user
            // ID.
            mStrUsername = username;
            mStrDisplayname = displayname;
            mStrSipTrunk = siptrunk;
            mStrExtension = extension;
            // Example: VoiceType.Unknown is stored and sent as Asterisk; any other type passes
            // unchanged.
            mEnumVoiceType = voiceType == VoiceType.Unknown ? VoiceType.Asterisk : voiceType;
            mEnumState = state;
            // A null workState becomes a default WorkState, and that same object supplies the
            // state and reason sent below.
            mObjWorkState = workState ?? new WorkState();
            mStrChatUri = chatUri;
            // Any chatState combined with an empty or null chatUri is stored and sent as Disabled.
            mEnumChatState = string.IsNullOrEmpty(mStrChatUri) ? UserChatState.Disabled : chatState;
            mEnumMode = mode;
            mBolAllowTransfer = allowTransfer;
            mEnumClientType = clientType;
            mStrGreetingFile = greetingFile;
            mBolListenGreeting = listenGreeting;
            mBolDoCallOffer = doCallOffer;
            mStrClientVersion = clientVersion;
            mStrDialLanguage = dialLanguage;
            mStrDialMoH = dialMoH;
            mBolAllowCallback = allowCallback;
            mEnumMailState = mailState;
            mIntClientTimerID = clientTimerID;
            mStrBroadworksExtension = broadworksExtension;
            mStrLyncVoiceExtension = lyncVoiceExtension;
            mStrXmppExtension = xmppExtension;
            // Sends the adjusted voice type and chat state, not the raw arguments, along with
            // ZapVersion, and returns the socket's result directly. socialState is sent but not
            // stored, so SocialState keeps its previous value.
            return mObjSocket.Send(mObjCreator.MakeLogin(username, displayname, siptrunk, extension, cryptString, state, federatedState, mode,
                mObjWorkState.State, mObjWorkState.Reason, allowTransfer, clientType, greetingFile, listenGreeting, doCallOffer, mEnumChatState,
                chatUri, allowCallback, mailState, socialState, clientTimerID, mEnumVoiceType, broadworksExtension, lyncVoiceExtension,
                xmppExtension, ZapVersion, clientVersion));
        }

        /// <summary>
        ///     Login to the AMI Proxy (queueManager) service
        /// </summary>
        /// <param name="username">username (usually a number)</param>
        /// <param name="displayname">displayname</param>
        /// <param name="siptrunk">The current sip trunk</param>
        /// <param name="extension">The extension sip trunk</param>
        /// <param name="cryptString">
        ///     encypted string created by calculating PENDING_NONCE ^ PASSWORD via Crypt function
        /// </param>
        /// <param name="state">The current user state</param>
        /// <param name="workState">The current user work state</param>
        /// <param name="mode">The current user mode</param>
        /// <param name="allowTransfer">How clients are allowed to transfer calls</param>
        /// <param name="clientType">Switch or Desktop</param>
        /// <param name="greetingFile">Path to greetingfile for outgoing (desktop) calls</param>
        /// <param name="listenGreeting">Listen when greeting is played for outgoing (desktop) calls</param>
        /// <param name="doCallOffer">Do callOffer for outgoing (desktop) calls</param>
        /// <param name="dialLanguage">Msg Language for outgoing (desktop) calls</param>
        /// <param name="dialMoH">Music on Hold for outgoing (desktop) calls</param>
        /// <param name="chatState">The current user's chat state</param>
        /// <param name="chatUri">The user's chat uri</param>
        /// <param name="allowCallback">Whether the user allows callbacks or not</param>
        /// <param name="mailState">The current user's mail state</param>
        /// <param name="clientTimerID">Timer ID for this client</param>
        /// <param name="clientVersion">Client version</param>
        /// <returns></returns>
        public int Login(string username, string displayname, string siptrunk, string extension, string cryptString, UserState state,
            WorkState workState, UserMode mode, bool allowTransfer, ClientType clientType, string greetingFile, bool listenGreeting, bool doCallOffer,
            string dialLanguage, string dialMoH, UserChatState chatState, string chatUri, bool allowCallback, UserMailState mailState, int clientTimerID, string clientVersion)
        {
            // Fills in Asterisk as voice type, Unknown for social and federated state, and empty
            // text for the three extensions.
            RaiseDebug("ZAP: Login without voiceType, socialType and federatedState");
            return Login(username, displayname, siptrunk, extension, cryptString, state, workState, mode, allowTransfer, clientType, greetingFile, listenGreeting,
                doCallOffer, dialLanguage, dialMoH, chatState, chatUri, allowCallback, mailState, clientTimerID, VoiceType.Asterisk, UserSocialState.Unknown,
                "", "", "", UserState.Unknown, clientVersion);
        }

        /// <summary>
        ///     Login to the AMI Proxy (queueManager) service
        /// </summary>
        /// <param name="username">username (usually a number)</param>
        /// <param name="displayname">displayname</param>
        /// <param name="siptrunk">The current sip trunk</param>
        /// <param name="extension">The extension sip trunk</param>
        /// <param name="cryptString">
        ///     encypted string created by calculating PENDING_NONCE ^ PASSWORD via Crypt function
        /// </param>
        /// <param name="state">The current user state</param>
        /// <param name="workState">The current user work state</param>
        /// <param name="mode">The current user mode</param>
        /// <param name="allowTransfer">How clients are allowed to transfer calls</param>
        /// <param name="clientType">Switch or Desktop</param>
        /// <param name="greetingFile">Path to greetingfile for outgoing (desktop) calls</param>
        /// <param name="listenGreeting">Listen when greeting is played for outgoing (desktop) calls</param>
        /// <param name="doCallOffer">Do callOffer for outgoing (desktop) calls</param>
        /// <param name="dialLanguage">Msg Language for outgoing (desktop) calls</param>
        /// <param name="dialMoH">Music on Hold for outgoing (desktop) calls</param>
        /// <param name="chatState">The current user's chat state</param>
        /// <param name="chatUri">The user's chat uri</param>
        /// <param name="allowCallback">Whether the user allows callbacks or not</param>
        /// <param name="mailState">The current user's mail state</param>
        /// <param name="clientTimerID">Timer ID for this client</param>
        /// <param name="voiceType">The user's voicetype</param>
        /// <param name="socialState">The current user's social state</param>
        /// <param name="broadworksExtension">The current user's broadworks call state</param>
        /// <param name="lyncVoiceExtension">The current user's lync voice extension</param>
        /// <param name="xmppExtension">The current user's xmpp extension</param>
        /// <param name="clientVersion">Client version</param>
        /// <returns></returns>
        public int Login(string username, string displayname, string siptrunk, string extension, string cryptString, UserState state,
            WorkState workState, UserMode mode, bool allowTransfer, ClientType clientType, string greetingFile, bool listenGreeting, bool doCallOffer,
            string dialLanguage, string dialMoH, UserChatState chatState, string chatUri, bool allowCallback, UserMailState mailState, int clientTimerID, VoiceType voiceType,
            UserSocialState socialState, string broadworksExtension, string lyncVoiceExtension, string xmppExtension, string clientVersion)
        {
            // Forwards everything and adds UserState.Unknown as the federated state.
            RaiseDebug("ZAP: Login without FederatedState");
            return Login(username, displayname, siptrunk, extension, cryptString, state, workState, mode, allowTransfer, clientType, greetingFile, listenGreeting, doCallOffer,
                dialLanguage, dialMoH, chatState, chatUri, allowCallback, mailState, clientTimerID, voiceType, socialState, broadworksExtension, lyncVoiceExtension,
                xmppExtension, UserState.Unknown,clientVersion);
        }

        /// <summary>
        /// Update user mode for this client
        /// </summary>
        /// <param name="mode">Mode to set</param>
        /// <param name="allowTransfer">Wether to allow this client to transfer or not</param>
        /// <returns>
        /// 0 : OK
        /// 1 : Current mode was already this mode
        /// -1 : Client was not logged in
        /// -2 : Use of unknown mode "UserMode.Unknown"
        /// </returns>
        public int SetUserMode(UserMode mode, bool allowTransfer)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Unknown is rejected before the no-change check, so it returns -2 even when the
            // current mode is Unknown.
            if (mode == UserMode.Unknown)
                return -2;
            // Returns 1 without sending only when both mode and transfer flag already match;
            // changing just one of them sends.
            if (mEnumMode == mode && mBolAllowTransfer == allowTransfer)
                return 1;
            RaiseDebug("ZAP: SetUserMode(" + Dictionaries.UserModeToString(mode) + ", " + (allowTransfer ? "True" : "False") + ")");
            // The local fields are updated before the send, so a failed send still leaves them
            // showing the new mode.
            mEnumMode = mode;
            mBolAllowTransfer = allowTransfer;
            return mObjSocket.Send(mObjCreator.MakeSetUserMode(-1, mode, allowTransfer));
        }

        /// <summary>
        /// Update user state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <returns>
        /// 0 : OK
        /// 1 : Current state was already this state
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserState.Unknown"
        /// </returns>
        public int SetUserState(UserState state)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Unknown is rejected before the no-change comparison.
            if (state == UserState.Unknown)
                return -2;
            // Example: calling with the current state returns 1 and sends nothing.
            if (mEnumState == state)
                return 1;
            RaiseDebug("ZAP: SetUserState(" + Dictionaries.UserStateToString(state) + ")");
            // Stored before the send, as in SetUserMode.
            mEnumState = state;
            return mObjSocket.Send(mObjCreator.MakeSetUserState(state));
        }

        /// <summary>
        /// Update user federatedState for this client
        /// </summary>
        /// <param name="federatedState">State to set</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserState.Unknown"
        /// </returns>
        public int SetFederatedState(UserState federatedState)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // No no-change check and no local field, so every valid call sends.
            if (federatedState == UserState.Unknown)
                return -2;
            RaiseDebug("ZAP: SetFederatedState(" + Dictionaries.UserStateToString(federatedState) + ")");
            return mObjSocket.Send(mObjCreator.MakeSetFederatedState(federatedState));
        }

        /// <summary>
        /// Update user work state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserState.Unknown"
        /// </returns>
        public int SetUserWorkState(UserWorkState state)
        {
            // Sends an empty reason.
            return SetUserWorkState(state, "");
        }

        /// <summary>
        /// Update user work state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <param name="reason">Set reason for state</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserState.Unknown"
        /// </returns>
        public int SetUserWorkState(UserWorkState state, string reason)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // No no-change check: the same state and reason are sent again on every call.
            if (state == UserWorkState.Unknown)
                return -2;
            // Replaces the stored WorkState before sending; a WorkState obtained earlier from the
            // property keeps its old values.
            mObjWorkState = new WorkState(state, reason);
            RaiseDebug("ZAP: SetUserWorkState(" + mObjWorkState + ")");
            return mObjSocket.Send(mObjCreator.MakeSetUserWorkState(-1, state, reason));
        }

        /// <summary>
        /// Update user chat state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <returns>
        /// 0 : OK
        /// 1 : Current state was already this state
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserChatState.Unknown"
        /// </returns>
        public int SetUserChatState(UserChatState state)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            if (state == UserChatState.Unknown)
                return -2;
            // Does not apply Login's empty-chatUri rule; any non-Unknown state is stored and sent.
            if (mEnumChatState == state)
                return 1;
            RaiseDebug("ZAP: SetUserChatState(" + Dictionaries.UserChatStateToString(state) + ")");
            // Stored before the send, as in the other setters.
            mEnumChatState = state;
            return mObjSocket.Send(mObjCreator.MakeSetUserChatState(state));
        }

        /// <summary>
        /// Update user mail state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <returns>
        /// 0 : OK
        /// 1 : Current state was already this state
        /// -1 : Client was not logged in
        /// -2 : Use of unknown state "UserMailState.Unknown"
        /// </returns>
        public int SetUserMailState(UserMailState state)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            if (state == UserMailState.Unknown)
                return -2;
            // Returns 1 without sending when the mail state already matches.
            if (mEnumMailState == state)
                return 1;
            RaiseDebug("ZAP: SetUserMailState(" + Dictionaries.UserMailStateToString(state) + ")");
            mEnumMailState = state;
            return mObjSocket.Send(mObjCreator.MakeSetUserMailState(state));
        }

        /// <summary>
        ///     Update user social state for this client
        /// </summary>
        /// <param name="state">State to set</param>
        /// <returns>
        ///     0 : OK
        ///     1 : Current state was already this state
        ///     -1 : Client was not logged in
        ///     -2 : Use of unknown state "UserSocialState.Unknown"
        /// </returns>
        public int SetUserSocialState(UserSocialState state)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            if (state == UserSocialState.Unknown)
                return -2;
            // The only place besides RaiseUserUpdated that writes mEnumSocialState; Login does
            // not.
            if (mEnumSocialState == state)
                return 1;
            RaiseDebug("ZAP: SetUserSocialState(" + Dictionaries.UserSocialStateToString(state) + ")");
            mEnumSocialState = state;
            return mObjSocket.Send(mObjCreator.MakeSetUserSocialState(state));
        }

        /// <summary>
        /// Delete a social channel
        /// </summary>
        /// <param name="zyTag">Channel zyTag</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -2 : Zytag is not specified 
        /// </returns>
        public int DeleteFeed(string zyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // A null or empty tag returns -2 after the access check, without sending.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug("ZAP: DeleteFeed refused. (ZyTag is null or empty)");
                return -2;
            }
            RaiseDebug("ZAP: DeleteFeed(" + zyTag + ")");
            return mObjSocket.Send(mObjCreator.MakeDeleteFeed(zyTag));
        }


        

        /// <summary>
        /// Update user state for this client
        /// </summary>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// </returns>
        public int Toggle()
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Sends with no local state change.
            RaiseDebug("ZAP: Toggle()");
            return mObjSocket.Send(mObjCreator.MakeToggle(-1));
        }

        /// <summary>
        /// Close connection
        /// </summary>
        public int Close()
        {
            // The lock makes the check-and-set atomic with Connect and ConnectThread. It returns 1
            // when already Closed, 2 when already Disconnecting and 0 after starting the close.
            lock (mObjStateLock)
            {
                if (mEnumAccessLevel == AccessLevel.Closed)
                {
                    RaiseDebug("ZAP: Close() returns 1: Already Closed");
                    return 1;
                }
                if (mEnumAccessLevel == AccessLevel.Disconnecting)
                {
                    RaiseDebug("ZAP: Close() returns 2: Already Disconnecting");
                    return 2;
                }
                // Disconnecting blocks new Connect calls until RaiseClosed sets Closed.
                mEnumAccessLevel = AccessLevel.Disconnecting;
            }
            RaiseDebug("ZAP: Close()");
            // The socket close runs on a new thread, so Close returns without waiting for it.
            var objThread = new Thread(mObjSocket.Close);
            objThread.Start();
            return 0;
        }

        #endregion

        #region Monitor functions

        /// <summary>
        /// Gets all queues
        /// </summary>
        public int GetQueues()
        {
            // Only logged in users can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Needs a logged-in level; sends without any local change.
            RaiseDebug("ZAP: GetQueues()");
            return mObjSocket.Send(mObjCreator.MakeGetQueues());
        }

        /// <summary>
        /// Gets all links
        /// </summary>
        public int GetLinks()
        {
            // Only logged in users can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Same guard and pattern as GetQueues.
            RaiseDebug("ZAP: GetLinks()");
            return mObjSocket.Send(mObjCreator.MakeGetLinks());
        }

        /// <summary>
        /// Gets all channels (calls)
        /// </summary>
        public int GetChannels()
        {
            // Only logged in users can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Same guard and pattern as GetQueues.
            RaiseDebug("ZAP: GetChannels()");
            return mObjSocket.Send(mObjCreator.MakeGetChannels());
        }

        /// <summary>
        /// Gets all transfers
        /// </summary>
        public int GetTransfers()
        {
            // Only logged in users can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Same guard and pattern as GetQueues.
            RaiseDebug("ZAP: GetTransfers()");
            return mObjSocket.Send(mObjCreator.MakeGetTransfers());
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        public int GetUsers()
        {
            // Logged in users or admins can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin &&
                mEnumAccessLevel != AccessLevel.Connected)
                return -1;
            // Unlike the other queries, also allowed at Connected, that is before Login.
            RaiseDebug("ZAP: GetUsers()");
            return mObjSocket.Send(mObjCreator.MakeGetUsers());
        }

        /// <summary>
        ///     Gets all siptrunks
        /// </summary>
        public int GetSipTrunks()
        {
            // Only logged in users can get SipTrunks
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Logged-in levels only, like the other list queries.
            RaiseDebug("ZAP: GetSipTrunks()");
            return mObjSocket.Send(mObjCreator.MakeGetSipTrunks());
        }

        #endregion

        #region Subscription related functions
        /// <summary>
        ///     Get details of one queue
        /// </summary>
        /// <param name="queueName">Name of queue</param>
        public int GetQueueDetail(string queueName)
        {
            // Logs and then wraps the name in a one-element list. The access check happens in the
            // list overload, so even a refused call logs the name.
            RaiseDebug("ZAP: GetQueueDetail(" + queueName + ")");
            var lstQueueNames = new List<string> { queueName };
            return GetQueueDetail(lstQueueNames);
        }

        /// <summary>
        ///     Get details of a list of queues
        /// </summary>
        /// <param name="queueNames">Name of queue</param>
        public int GetQueueDetail(List<string> queueNames)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Sends the whole list in one message; the list is not checked for empty.
            RaiseDebug("ZAP: GetQueueDetail(list)");
            return mObjSocket.Send(mObjCreator.MakeGetQueueDetail(queueNames));
        }

        /// <summary>
        ///     Gets details of a channel
        /// </summary>
        public int GetChannelDetail(string zyTag)
        {
            // Same wrapping as GetQueueDetail: this logs first, and the list overload then applies
            // the access check.
            RaiseDebug("ZAP: GetChannelDetail(" + zyTag + ")");
            var lstZytags = new List<string> { zyTag };
            return GetChannelDetail(lstZytags);
        }

        /// <summary>
        ///     Gets details of a list of channels
        /// </summary>
        public int GetChannelDetail(List<string> zyTags)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // One message for the whole zyTag list.
            RaiseDebug("ZAP: GetChannelDetail(list)");
            return mObjSocket.Send(mObjCreator.MakeGetChannelDetail(zyTags));
        }

        #endregion

        #region Channel related functions

        /// <summary>
        /// Update owner on channels
        /// </summary>
        /// <param name="zyTags">Channels to update</param>
        /// <returns>
        /// 0 : All OK
        /// -1 : Client was not logged in
        /// </returns>
        public int SetOwner(List<string> zyTags)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The list goes to the creator as given; there is no empty check.
            RaiseDebug("ZAP: SetOwner(list)");
            return mObjSocket.Send(mObjCreator.MakeSetOwner(zyTags));
        }

        /// <summary>
        /// Update CallerNumber on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="callerNumber">New caller number</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -99 : Invalid callerNumber
        /// </returns>
        public int SetCallerNumber(string zyTag, string callerNumber)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The number is validated unchanged; anything Parser.IsReadyForSIP rejects returns -99
            // without sending.
            if (!Parser.IsReadyForSIP(callerNumber))
            {
                RaiseDebug(string.Format("ZAP: SetCallerNumber refused. (callerNumber: \"{0}\")", callerNumber));
                return -99;
            }
            RaiseDebug("ZAP: SetCallerNumber(" + zyTag + ", " + callerNumber + ")");
            return mObjSocket.Send(mObjCreator.MakeSetCallerNumber(zyTag, callerNumber));
        }

        /// <summary>
        /// Update displayname on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="displayname">New displayname</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client was not logged in
        /// -99 : Invalid displayname
        /// </returns>
        public int SetDisplayname(string zyTag, string displayname)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The original text is kept so the debug line can show what SipifyDisplayname changed.
            var orgDisp = displayname;
            // Normalises first and validates the result, so a name that SipifyDisplayname can
            // repair is accepted.
            displayname = Parser.SipifyDisplayname(displayname);
            if (displayname != orgDisp)
                RaiseDebug(string.Format("ZAP: SetDisplayname => displayname converted from \"{0}\" to \"{1}\"", orgDisp, displayname));
            // Returns -99 only when the normalised name still fails IsReadyForSIP.
            if (!Parser.IsReadyForSIP(displayname))
            {
                RaiseDebug(string.Format("ZAP: SetDisplayname refused. (displayname=\"{0}\")", displayname));
                return -99;
            }
            RaiseDebug("ZAP: SetDisplayname(" + zyTag + ", " + displayname + ")");
            return mObjSocket.Send(mObjCreator.MakeSetDisplayname(zyTag, displayname));
        }

        /// <summary>
        /// Update node on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="siptrunk">New sip trunk</param>
        /// <param name="extension">New extension</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetReceiver(string zyTag, string siptrunk, string extension)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Trunk and extension are sent without validation.
            RaiseDebug(string.Format("ZAP: SetReceiver({0}, {1}, {2})", zyTag, siptrunk, extension));
            return mObjSocket.Send(mObjCreator.MakeSetReceiver(zyTag, siptrunk, extension));
        }

        /// <summary>
        /// Update queue on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="queuename">New queuename</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetQueuename(string zyTag, string queuename)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The queue name is sent without validation.
            RaiseDebug(string.Format("ZAP: SetQueuename({0}, {1})", zyTag, queuename));
            return mObjSocket.Send(mObjCreator.MakeSetQueuename(zyTag, queuename));
        }

        /// <summary>
        /// Update note on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="note">New note</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetNote(string zyTag, string note)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // A null note becomes empty, so note.Length below cannot throw; only the length, not
            // the text, is logged.
            if (note == null) note = "";
            RaiseDebug(string.Format("ZAP: SetNote({0}, {1} chars)", zyTag, note.Length));
            return mObjSocket.Send(mObjCreator.MakeSetNote(zyTag, note));
        }

        /// <summary>
        /// Update comment on a channel
        /// </summary>
        /// <param name="zytag">Channels to update</param>
        /// <param name="comment">comment</param>
        /// <param name="append">Append to comment if true, else replace comment</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetComment(string zytag, string comment, bool append)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // A null comment becomes empty; unlike SetNote, the full comment text goes into the
            // debug log.
            if (comment == null) comment = "";
            RaiseDebug(string.Format("ZAP: SetComment({0}, {1})", zytag, comment));
            // append is forwarded to choose between appending and replacing.
            return mObjSocket.Send(mObjCreator.MakeSetComment(zytag, -1, comment, append));
        }

        /// <summary>
        ///     Changes callback to resolved
        /// </summary>
        /// <param name="zyTag">callback zyTag</param>
        /// <param name="result">code to save</param>
        /// <returns>
        ///     0 : OK
        ///     -1 : Client not logged in
        ///     -2 : callbackZyTag not found
        /// </returns>
        public int SetCallbackResolved(string zyTag, ChannelTransferResult result)
        {
            // Logs the deprecation and forwards both arguments to SetChannelResolved, whose guard
            // then applies.
            RaiseDebug(String.Format("ZAP: Use of DEPRECATED function SetCallbackResolved() - Calling SetChannelResolved({0}) instead)", zyTag));
            return SetChannelResolved(zyTag, result);
        }


        /// <summary>
        /// Update language on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="language">New language</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetLanguage(string zyTag, string language)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The language is sent as given.
            RaiseDebug(string.Format("ZAP: SetLanguage({0}, {1})", zyTag, language));
            return mObjSocket.Send(mObjCreator.MakeSetLanguage(zyTag, language));
        }

        /// <summary>
        /// Update music on hold on a channel
        /// </summary>
        /// <param name="zyTag">Channels to update</param>
        /// <param name="music">New music on hold</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetMusic(string zyTag, string music)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The music name is sent as given.
            RaiseDebug(string.Format("ZAP: SetMusic({0}, {1})", zyTag, music));
            return mObjSocket.Send(mObjCreator.MakeSetMusic(zyTag, music));
        }

        /// <summary>
        ///     Define "extension number" of Lync/Xmpp user (Only needed if username and extension number are not the same
        /// </summary>
        /// <param name="queuehandler">LyncChat or Xmpp</param>
        /// <param name="extension">The user's Lync/Xmpp extension</param>
        public int SetChatExtension(QueueHandler queuehandler, string extension)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Only LyncChat and Xmpp are accepted; any other handler returns -2 after the access
            // check.
            if (queuehandler != QueueHandler.LyncChat && queuehandler != QueueHandler.Xmpp)
                return -2;
            RaiseDebug(string.Format("ZAP: SetChatExtension({0}, {1})", Dictionaries.QueuehandlerTypeToString(queuehandler), extension));
            return mObjSocket.Send(mObjCreator.MakeSetChatExtension(-1, queuehandler, extension));
        }

        #endregion

        #region Transfer functions

        /// <summary>
        /// Start a transfer of a call with a timeout on each destination and an optional generic disconnect message.
        ///     This method is the one used to pickup SIP ringing channels as well, see also the description in the overloaded
        ///     methods
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <param name="destinations">List of Destinations to transfer to</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Transfer(string zyTag, DestinationList destinations)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // An empty list returns -2 without sending, the same code the docs give for an invalid
            // destination.
            if (destinations.Destinations.Count <= 0)
            {
                RaiseDebug(string.Format("ZAP: ERROR: Transfer called with empty destinations list. Returning -2. Transfer({0}, {1})", zyTag, destinations.Name));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: Transfer({0}, {1} ({2} destinations))", zyTag, destinations.Name, destinations.Destinations.Count));
            // The list form sends empty text for the last two creator arguments.
            return mObjSocket.Send(mObjCreator.MakeTransfer(-1, zyTag, destinations, "", ""));
        }

        /// <summary>
        /// Answer a desktop call on a physical sip phone. This only works for Desktop to Desktop calls, and the client must ring at the moment 
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Answer(string zyTag)
        {
            // An answer is a transfer with empty trunk, extension and target URI; the empty
            // extension produces the "let queueManager decide" debug line.
            return Transfer(zyTag, "", "", "", false);
        }

        /// <summary>
        /// Start a transfer of a call
        /// This method is the one used to pickup SIP ringing channels as well, see also the description in the overloaded methods
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <param name="siptrunk">SipTrunk to transfer to </param>
        /// <param name="extension">Extension to transfer to </param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Transfer(string zyTag, string siptrunk, string extension)
        {
            // Chains to the next overload with an empty target URI and isLyncVM false.
            return Transfer(zyTag, siptrunk, extension, "", false);
        }

        /// <summary>
        /// Start a transfer of a call
        /// This method is the one used to pickup SIP ringing channels as well, see also the description in the overloaded methods
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <param name="siptrunk">Siptrunk to transfer to </param>
        /// <param name="extension">Extension to transfer to </param>
        /// <param name="targetUri">UserID of channel to answer</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Transfer(string zyTag, string siptrunk, string extension, string targetUri)
        {
            // Adds isLyncVM false and forwards.
            return Transfer(zyTag, siptrunk, extension, targetUri, false);
        }

        /// <summary>
        /// Start a transfer of a call
        /// This method is the one used to pickup SIP ringing channels as well, see also the description in the overloaded methods
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <param name="siptrunk">SipTrunk to transfer to </param>
        /// <param name="extension">Extension to transfer to </param>
        /// <param name="targetUri">UserID of channel to answer</param>
        /// <param name="isLyncVM">Is a Lync voicemail transfer</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Transfer(string zyTag, string siptrunk, string extension, string targetUri, bool isLyncVM)
        {
            // Adds an empty targetDN and reaches the overload that sends.
            return Transfer(zyTag, siptrunk, extension, targetUri, isLyncVM, "");
        }

        /// <summary>
        /// Start a transfer of a call
        /// This method is the one used to pickup SIP ringing channels as well, see also the description in the overloaded methods
        /// </summary>
        /// <param name="zyTag">ZyTag of channel to transfer</param>
        /// <param name="siptrunk">SipTrunk to transfer to </param>
        /// <param name="extension">Extension to transfer to </param>
        /// <param name="targetUri">UserID of channel to answer</param>
        /// <param name="isLyncVM">Is a Lync voicemail transfer</param>
        /// <param name="targetDN">Lync number if different from caller number</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Not logged in
        /// -2 : Invalid destination (returned by Queuemanager)
        /// </returns>
        public int Transfer(string zyTag, string siptrunk, string extension, string targetUri, bool isLyncVM, string targetDN)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // An empty extension is only logged, not rejected.
            if (string.IsNullOrEmpty(extension))
                RaiseDebug("ZAP: Answer called with empty extension => Let queueManager decide");
            RaiseDebug(string.Format("ZAP: Transfer({0}, {1}, {2}, {3}, {4})", zyTag, siptrunk, extension, targetUri, isLyncVM));
            // targetDN is sent but not included in the debug line.
            return mObjSocket.Send(mObjCreator.MakeTransfer(-1, zyTag, siptrunk, extension, targetUri, isLyncVM, targetDN));
        }

        #endregion

        #region Bridge / Enqueue functions

        /// <summary>
        /// Bridge two channels
        /// </summary>
        /// <param name="zyTag1">First channel</param>
        /// <param name="zyTag2">Second channel</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Bridge(string zyTag1, string zyTag2)
        {
            // Uses -1 as newOwnerID.
            return Bridge(zyTag1, zyTag2, -1);
        }

        /// <summary>
        /// Bridge two channels
        /// </summary>
        /// <param name="zyTag1">First channel</param>
        /// <param name="zyTag2">Second channel</param>
        /// <param name="newOwnerID">client taking ownership of bridge</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Bridge(string zyTag1, string zyTag2, int newOwnerID)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Both tags and the owner are logged; none is validated.
            RaiseDebug(string.Format("ZAP: Bridge({0}, {1}, {2})", zyTag1, zyTag2, newOwnerID));
            return mObjSocket.Send(mObjCreator.MakeBridge(-1, zyTag1, zyTag2, newOwnerID));
        }

        /// <summary>
        /// Add channel to queue
        /// </summary>
        /// <param name="zyTag">Channel to enqueue</param>
        /// <param name="queuename">New queue</param>
        /// <param name="front">Insert to front (true) or last in queue (false)</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Enqueue(string zyTag, string queuename, bool front)
        {
            // Logs before any access check, so a refused call still leaves a line; a call that
            // goes through is logged twice, here and in the four-argument overload.
            RaiseDebug(string.Format("ZAP: Enqueue({0}, {1}, {2})", zyTag, queuename, front));
            return Enqueue(zyTag, queuename, front, -1);
        }

        /// <summary>
        /// Add channel to queue
        /// </summary>
        /// <param name="zyTag">Channel to enqueue</param>
        /// <param name="queuename">New queue</param>
        /// <param name="front">Insert to front (true) or last in queue (false)</param>
        /// <param name="owner">Who owns this channel</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Enqueue(string zyTag, string queuename, bool front, int owner)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            RaiseDebug(string.Format("ZAP: Enqueue({0}, {1}, {2}, {3})", zyTag, queuename, front, owner));
            // front and owner are forwarded unchanged.
            return mObjSocket.Send(mObjCreator.MakeEnqueue(-1, zyTag, queuename, front, owner));
        }

        #endregion

        #region Hangup

        /// <summary>
        /// Hangs up a list of channels
        /// </summary>
        /// <param name="zyTags">List of Channels to Hangup</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Hangup(List<string> zyTags)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // A single-element list goes through the single-tag overload and message; two or more
            // tags, or an empty list, go out as one list message.
            if (zyTags.Count == 1)
                return Hangup(zyTags[0]);
            RaiseDebug(string.Format("ZAP: Hangup {0} channels", zyTags.Count));
            return mObjSocket.Send(mObjCreator.MakeHangup(zyTags));
        }

        /// <summary>
        /// Hangs up a channel
        /// </summary>
        /// <param name="zyTag">Channel to Hangup</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Hangup(string zyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            RaiseDebug(string.Format("ZAP: Hangup({0})", zyTag));
            // The single-tag message used for one channel.
            return mObjSocket.Send(mObjCreator.MakeHangup(zyTag));
        }

        #endregion

        #region Dial functions

        /// <summary>
        /// Place a call to a destination list
        /// </summary>
        /// <param name="fromSipTrunk">Sip trunk to call from</param>
        /// <param name="fromExtension">Extension to call from</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="destinations">List of destinations to dial</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, DestinationList destinations, string toNumber, string toDisplay)
        {
            // Refusal is logged here, unlike most commands, which return -1 silently.
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: Dial refused. (Not Logged in)"));
                return -1;
            }

            // An empty list returns -3, where the list form of Transfer returns -2 for the same
            // case.
            if (destinations.Destinations.Count <= 0)
            {
                RaiseDebug(
                    string.Format("ZAP: ERROR: Dial called with empty destinationList. Returning -3. Dial({0}, {1}, {2}, {3}, {4} ({5} destinations), {6}, {7})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, destinations.Name,
                        destinations.Destinations.Count, toNumber, toDisplay));
                return -3;
            }
            // An empty fromExtension is only logged.
            if (string.IsNullOrEmpty(fromExtension))
                RaiseDebug("Dial(list) called with empty fromExtension => Let queueManager decide");
            var orgFromDisplay = fromDisplay;
            var orgToDisplay = toDisplay;
            // Both display names are normalised before validation; the numbers are validated
            // unchanged.
            fromDisplay = Parser.SipifyDisplayname(fromDisplay);
            toDisplay = Parser.SipifyDisplayname(toDisplay);
            if (fromDisplay != orgFromDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => fromDisplay converted from \"{0}\" to \"{1}\"",
                        orgFromDisplay, fromDisplay));
            if (toDisplay != orgToDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => toDisplay converted from \"{0}\" to \"{1}\"",
                        orgToDisplay, toDisplay));
            // All four values must pass IsReadyForSIP, otherwise the call returns -99 without
            // sending.
            if (!Parser.IsReadyForSIP(fromNumber) || !Parser.IsReadyForSIP(fromDisplay) ||
                !Parser.IsReadyForSIP(toNumber) || !Parser.IsReadyForSIP(toDisplay))
            {
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial refused. (fromNumber=\"{0}\", fromDisplay=\"{1}\"), toNumber=\"{2}\", toDisplay=\"{3}\")",
                        fromNumber, fromDisplay, toNumber, toDisplay));
                return -99;
            }
            RaiseDebug(
                    string.Format("ZAP: Dial({0}, {1}, {2}, {3}, {4} ({5} destinations), {6}, {7})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, destinations.Name,
                        destinations.Destinations.Count, toNumber, toDisplay));
            // Direct target trunk and extension and both callback fields are empty, so the
            // destination list carries the targets. Language and music come from DialLanguage and
            // DialMoH, never null, and both flags are false.
            return mObjSocket.Send(mObjCreator.MakeDial(-1,fromSipTrunk,fromExtension, fromNumber,fromDisplay, "", "",destinations, toNumber, toDisplay, "", "", DialLanguage,
                        DialMoH, false, Dictionaries.VoiceTypeToString(mEnumVoiceType), false));
        }

        /// <summary>
        /// Place a call to a destination list
        /// </summary>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="destinations">List of destinations to dial</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromNumber, string fromDisplay, DestinationList destinations, string toNumber, string toDisplay)
        {
            // Forwards with empty from trunk and extension.
            return Dial("", "", fromNumber, fromDisplay, destinations, toNumber, toDisplay);
        }

        /// <summary>
        /// Place a call
        /// </summary>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="toSipTrunk">Receiving sip trunk</param>
        /// <param name="toExtension">Receiving extension</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay)
        {
            // Routes to the ten-parameter Dial with empty from trunk and extension and both flags
            // false.
            return Dial("", "", fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay, false, false);
        }

        /// <summary>
        /// Place a call
        /// </summary>
        /// <param name="fromSipTrunk">Sip trunk to call from</param>
        /// <param name="fromExtension">Extension to call from</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="toSipTrunk">Receiving sip trunk</param>
        /// <param name="toExtension">Receiving extension</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay)
        {
            // Forwards with isLyncVM and setActiveOnHold both false.
            return Dial(fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay, false, false);

        }
        
        /// <summary>
        /// Place a call
        /// </summary>
        /// <param name="fromSipTrunk">Sip trunk to call from</param>
        /// <param name="fromExtension">Extension to call from</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="toSipTrunk">Receiving sip trunk</param>
        /// <param name="toExtension">Receiving extension</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <param name="isLyncVM">Ignored</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay, bool isLyncVM)
        {
            // isLyncVM is accepted, but both flags go to the ten-parameter overload as false.
            return Dial(fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay, false, false);
        }

        /// <summary>
        /// Place a call
        /// </summary>
        /// <param name="fromSipTrunk">Sip trunk to call from</param>
        /// <param name="fromExtension">Extension to call from</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="toSipTrunk">Receiving sip trunk</param>
        /// <param name="toExtension">Receiving extension</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <param name="isLyncVM">Will be sent as Lyncvm911" if true </param>
        /// <param name="setActiveOnHold">Will only be sen If username is Lync Voicemail "get" or "test" set client on hold (line 2) instead of hangup</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int Dial(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay, bool isLyncVM, bool setActiveOnHold)
        {
            // Same logged refusal as the list Dial.
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: Dial refused. (Not Logged in)"));
                return -1;
            }

            // toExtension is required (-2), while an empty fromExtension below is only logged.
            if (string.IsNullOrEmpty(toExtension))
            {
                RaiseDebug(
                    string.Format("ZAP: ERROR: Dial called with empty toExtension. Returning -2. Dial({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber,
                        toDisplay));
                return -2;
            }
            if (string.IsNullOrEmpty(fromExtension))
                RaiseDebug("ZAP: Dial called with empty fromExtension => Let queueManager decide");
            var orgFromDisplay = fromDisplay;
            var orgToDisplay = toDisplay;
            // Same display normalisation and validation as the list Dial, returning -99 on
            // failure.
            fromDisplay = Parser.SipifyDisplayname(fromDisplay);
            toDisplay = Parser.SipifyDisplayname(toDisplay);
            if (fromDisplay != orgFromDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => fromDisplay converted from \"{0}\" to \"{1}\"",
                        orgFromDisplay, fromDisplay));
            if (toDisplay != orgToDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => toDisplay converted from \"{0}\" to \"{1}\"",
                        orgToDisplay, toDisplay));
            if (!Parser.IsReadyForSIP(fromNumber) || !Parser.IsReadyForSIP(fromDisplay) ||
                !Parser.IsReadyForSIP(toNumber) || !Parser.IsReadyForSIP(toDisplay))
            {
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial refused. (fromNumber=\"{0}\", fromDisplay=\"{1}\"), toNumber=\"{2}\", toDisplay=\"{3}\")",
                        fromNumber, fromDisplay, toNumber, toDisplay));
                return -99;
            }
            RaiseDebug(
                    string.Format("ZAP: Dial(fromTrunk: {0}, fromExten: {1}, fromNumber: {2}, fromDisplay: {3}, ToTrunk: {4}, ToExten: {5}, ToNumber: {6}, ToExten: {7}, isLyncVM: {8}, activeOnHold: {9})",
                      fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay, isLyncVM, setActiveOnHold));
            // Sends an empty DestinationList because the target is given directly as toSipTrunk
            // and toExtension.
            return mObjSocket.Send(mObjCreator.MakeDial(-1, fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, new DestinationList(), toNumber, toDisplay, "", "", DialLanguage,
                        DialMoH, isLyncVM, Dictionaries.VoiceTypeToString(mEnumVoiceType), setActiveOnHold));
            
        }

        /// <summary>
        /// Place a callback call
        /// </summary>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="toSipTrunk">Receiving sip trunk</param>
        /// <param name="toExtension">Receiving extension</param>
        /// <param name="toNumber">Receiving number</param>
        /// <param name="toDisplay">Receiving display</param>
        /// <param name="callbackZyTag">ZyTag of callback channel</param>
        /// <param name="callbackQueue">Name of callback queue</param>
        /// <param name="language">Language for the call offer</param>
        /// <param name="music">music on hold to use for this call</param>
        /// <param name="voiceType">Voicemail system</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int CallbackDial(string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay, string callbackZyTag, string callbackQueue, string language, string music, VoiceType voiceType)
        {
            // Forwards with empty from trunk and extension.
            return CallbackDial("", "", fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay, callbackZyTag, callbackQueue, language, music, voiceType);
        }

        /// <summary>
        /// Place a callback call
        /// </summary>
        /// <param name="callbackZyTag">ZyTag of callback channel</param>
        /// <param name="callbackQueue">Name of callback queue</param>
        /// <param name="language">Language for the call offer</param>
        /// <param name="music">music on hold to use for this call</param>
        /// <param name="voiceType">Voicemail system</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int CallbackDial(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, string toSipTrunk, string toExtension, string toNumber, string toDisplay, string callbackZyTag, string callbackQueue, string language, string music, VoiceType voiceType)
        {
            // With neither a callback tag nor a queue, this becomes an ordinary Dial. The supplied
            // language, music and voiceType are then not used; Dial uses the client's
            // DialLanguage, DialMoH and voice type.
            if (string.IsNullOrEmpty(callbackZyTag) && string.IsNullOrEmpty(callbackQueue))
                return Dial(fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber, toDisplay);
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallbackDial refused. (Not Logged in)"));
                return -1;
            }

            // The target extension is checked first; all three missing-value checks return -2 and
            // differ only in the debug text.
            if (string.IsNullOrEmpty(toExtension))
            {
                RaiseDebug(
                    string.Format("ZAP: ERROR: CallbackDial called with empty toExtension. Returning -2. CallbackDial({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber,
                        toDisplay, callbackZyTag, callbackQueue));
                return -2;
            }

            // Reached with an empty tag only when the queue was given, because the early return
            // handled both being empty.
            if (string.IsNullOrEmpty(callbackZyTag))
            {
                RaiseDebug(
                    string.Format(
                        "ZAP: ERROR: CallbackDial called with empty callbackZyTag. Returning -2. CallbackDial({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber,
                        toDisplay, callbackZyTag, callbackQueue));
                return -2;
            }

            // Example: tag "X" with queue "" passes the tag check and returns -2 here.
            if (string.IsNullOrEmpty(callbackQueue))
            {
                RaiseDebug(
                    string.Format(
                        "ZAP: ERROR: CallbackDial called with empty callbackQueue. Returning -2. CallbackDial({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber,
                        toDisplay, callbackZyTag, callbackQueue));
                return -2;
            }
            if (string.IsNullOrEmpty(fromExtension))
                RaiseDebug("ZAP: Dial called with empty fromExtension => Let queueManager decide");
            var orgFromDisplay = fromDisplay;
            var orgToDisplay = toDisplay;
            fromDisplay = Parser.SipifyDisplayname(fromDisplay);
            toDisplay = Parser.SipifyDisplayname(toDisplay);
            if (fromDisplay != orgFromDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => fromDisplay converted from \"{0}\" to \"{1}\"",
                        orgFromDisplay, fromDisplay));
            if (toDisplay != orgToDisplay)
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial => toDisplay converted from \"{0}\" to \"{1}\"",
                        orgToDisplay, toDisplay));
            if (!Parser.IsReadyForSIP(fromNumber) || !Parser.IsReadyForSIP(fromDisplay) ||
                !Parser.IsReadyForSIP(toNumber) || !Parser.IsReadyForSIP(toDisplay))
            {
                RaiseDebug(
                    string.Format(
                        "ZAP: Dial refused. (fromNumber=\"{0}\", fromDisplay=\"{1}\"), toNumber=\"{2}\", toDisplay=\"{3}\")",
                        fromNumber, fromDisplay, toNumber, toDisplay));
                return -99;
            }
            RaiseDebug(
                    string.Format(
                        "ZAP: CallbackDial({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11})",
                        fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, toNumber,
                        toDisplay, callbackZyTag, callbackQueue, language, music));
            // Unlike Dial, the caller's language, music and voiceType are sent instead of the
            // client's settings.
            return mObjSocket.Send(mObjCreator.MakeDial(-1, fromSipTrunk, fromExtension, fromNumber, fromDisplay, toSipTrunk, toExtension, new DestinationList(), toNumber, toDisplay, callbackZyTag, callbackQueue, language,
                        music, false, Dictionaries.VoiceTypeToString(voiceType), false));
        }

        #endregion

        #region Spy functions

        /// <summary>
        /// Spy on a channel
        /// The channel on the client specified will ring, when the user answers, he/she will all ways be connected to the last established
        /// channel using this zyTag
        /// </summary>
        /// <param name="spyTag">User defined spy tag</param>
        /// <param name="spyMode">Spy packagemode</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        public int LinkSpy(string spyTag, SpyMode spyMode, string fromNumber, string fromDisplay)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: LinkSpy refused. (Not Logged in)"));
                return -1;
            }
            // A null or empty spyTag returns -2 after the access check.
            if (string.IsNullOrEmpty(spyTag))
            {
                RaiseDebug(string.Format("ZAP: LinkSpy refused. (spyTag is null or empty)"));
                return -2;
            }

            // Only the from display is normalised; the number is validated unchanged.
            var orgDisp = fromDisplay;
            fromDisplay = Parser.SipifyDisplayname(fromDisplay);
            if (fromDisplay != orgDisp)
                RaiseDebug(string.Format("ZAP: LinkSpy => fromDisplay converted from \"{0}\" to \"{1}\"", orgDisp, fromDisplay));
            if (!Parser.IsReadyForSIP(fromNumber) || !Parser.IsReadyForSIP(fromDisplay))
            {
                RaiseDebug(string.Format("ZAP: LinkSpy refused. (fromNumber=\"{0}\", fromDisplay=\"{1}\")", fromNumber, fromDisplay));
                return -99;
            }
            RaiseDebug(string.Format("ZAP: LinkSpy({0}, {1}, {2}, {3})", spyTag, Dictionaries.SpyModeToString(spyMode), fromNumber, fromDisplay));
            // Uses Creator.LinkSpy; spyMode is sent without validation.
            return mObjSocket.Send(mObjCreator.LinkSpy(spyTag, spyMode, fromNumber, fromDisplay));
        }

        /// <summary>
        /// Set sypmode on a channel that is already being spied on
        /// </summary>
        /// <param name="zyTag">ZyTag of channel already being spied so (LinkSpy)</param>
        /// <param name="spyMode">Spy packagemode</param>
        public int SetSpyMode(string zyTag, SpyMode spyMode)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: SetSpyMode refused. (Not Logged in)"));
                return -1;
            }
            // A null or empty zyTag returns -2.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: SetSpyMode refused. (zyTag is null or empty)"));
                return -2;
            }

            RaiseDebug(string.Format("ZAP: SetSpyMode({0}, {1})", zyTag, Dictionaries.SpyModeToString(spyMode)));
            return mObjSocket.Send(mObjCreator.SetSpyMode(zyTag, spyMode));
        }

        #endregion

        #region Callback functions

        /// <summary>
        /// Accept a callback channel
        /// </summary>
        /// <param name="callbackZyTag">ZyTag of callback channel</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : callbackZyTag not found
        /// </returns>
        public int CallbackAccept(string callbackZyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallbackAccept refused. (Not Logged in)"));
                return -1;
            }
            // A null or empty tag returns -2 without sending.
            if (string.IsNullOrEmpty(callbackZyTag))
            {
                RaiseDebug(string.Format("ZAP: CallbackAccept refused. (CallbackZyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: CallbackAccept({0})", callbackZyTag));
            return mObjSocket.Send(mObjCreator.MakeCallbackAccept(callbackZyTag));
        }

        /// <summary>
        /// Listen to callokffer on callback channel
        /// </summary>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="callbackZyTag">ZyTag of callback channel</param>
        public int CallbackListen(string fromNumber, string fromDisplay, string callbackZyTag)
        {
            // Forwards with empty from trunk and extension.
            return CallbackListen("", "", fromNumber, fromDisplay, callbackZyTag);
        }

        /// <summary>
        /// Listen to callokffer on callback channel
        /// </summary>
        /// <param name="fromSipTrunk">SipTrunk to call from</param>
        /// <param name="fromExtension">Extension to call from</param>
        /// <param name="fromNumber">Number to call from</param>
        /// <param name="fromDisplay">Display to call from</param>
        /// <param name="callbackZyTag">ZyTag of callback channel</param>
        public int CallbackListen(string fromSipTrunk, string fromExtension, string fromNumber, string fromDisplay, string callbackZyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallbackListen refused. (Not Logged in)"));
                return -1;
            }
            if (string.IsNullOrEmpty(callbackZyTag))
            {
                RaiseDebug(string.Format("ZAP: CallbackListen refused. (CallbackZyTag is null or empty)"));
                return -2;
            }
            // The from display is normalised and then validated together with the number,
            // returning -99 on failure.
            var orgDisp = fromDisplay;
            fromDisplay = Parser.SipifyDisplayname(fromDisplay);
            if (fromDisplay != orgDisp)
                RaiseDebug(
                    string.Format("ZAP: CallbackListen => fromDisplay converted from \"{0}\" to \"{1}\"", orgDisp, fromDisplay));
            if (!Parser.IsReadyForSIP(fromNumber) || !Parser.IsReadyForSIP(fromDisplay))
            {
                RaiseDebug(string.Format("ZAP: CallbackListen refused. (fromNumber=\"{0}\", fromDisplay=\"{1}\")", fromNumber, fromDisplay));
                return -99;
            }
            // This note is checked after validation, so refused calls never log it.
            if (string.IsNullOrEmpty(fromExtension))
                RaiseDebug("CallbackListen called with empty fromExtension => Let queueManager decide");
            RaiseDebug(string.Format("ZAP: CallbackListen({0}, {1}, {2}, {3}, {4})", fromSipTrunk, fromExtension, fromNumber, fromDisplay, callbackZyTag));
            return mObjSocket.Send(mObjCreator.MakeCallbackListen(fromSipTrunk, fromExtension, fromNumber, fromDisplay, callbackZyTag));
        }

        /// <summary>
        /// Change channel to callback, set ownership on channel and set time in queue to secondsFromNow
        /// </summary>
        /// <param name="zyTag">ZyTag of callback channel</param>
        /// <param name="queuename">CallBack queue</param>
        /// <param name="secondsFromNow">Seconds from now the callback shall be done</param>
        /// <param name="result">ToEvent result</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : callbackZyTag not found
        /// </returns>
        public int CallbackAdd(string zyTag, string queuename, int secondsFromNow, ChannelTransferResult result)
        {
            // Forwards an empty owner username.
            return CallbackAdd(zyTag, queuename, secondsFromNow, result, "");
        }

        /// <summary>
        /// Change channel to callback, set ownership on channel and set time in queue to secondsFromNow
        /// </summary>
        /// <param name="zyTag">ZyTag of callback channel</param>
        /// <param name="queuename">CallBack queue</param>
        /// <param name="secondsFromNow">Seconds from now the callback shall be done</param>
        /// <param name="result">ToEvent result</param>
        /// <param name="ownerUsername">Give someone else ownership of the resulting callback</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : callbackZyTag not found
        /// </returns>
        public int CallbackAdd(string zyTag, string queuename, int secondsFromNow, ChannelTransferResult result, string ownerUsername)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallbackAdd refused. (Not Logged in)"));
                return -1;
            }
            // Only the tag is checked; queue name, delay and owner are sent as given.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: CallbackAdd refused. (ZyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: CallbackAdd({0}, {1}, {2}, {3})", zyTag, queuename, secondsFromNow, ownerUsername));
            return mObjSocket.Send(mObjCreator.MakeCallbackAdd(zyTag, queuename, secondsFromNow, result, ownerUsername));
        }



        /// <summary>
        /// Calls Callback if exists else calls Answer() (transfer with no parameters)
        /// </summary>
        /// <param name="zyTag">ZyTag of call channel</param>
        public int CallAccept(string zyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallAccept refused. (Not Logged in)"));
                return -1;
            }

            // A null or empty zyTag returns -2 without sending.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: CallAccept refused. (zyTag is null or empty)"));
                return -2;
            }

            RaiseDebug(string.Format("ZAP: CallAccept({0})", zyTag));
            return mObjSocket.Send(mObjCreator.MakeCallAccept(zyTag));
        }
        #endregion

        #region SendDtmf functions

        /// <summary>
        /// Sends a DTMF tone to the other party
        /// Will never fail, because zapclient will deliver the request even if the Queuemanager does not know the zytag yet
        /// OnSendDtmfSucceeded and OnDtmfFailed will tell you if the request succeeded or not
        /// </summary>
        /// <param name="zyTag">ZyTag of call channel</param>
        /// <param name="dtmfTones">DTMFtones to send</param>
        public int SendDtmf(string zyTag, string dtmfTones)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: CallAccept refused. (Not Logged in)"));
                return -1;
            }
            // Only the tag is checked; a null or empty tone string is still sent.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: CallAccept refused. (zyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: SendDtmf({0}, {1})", zyTag, dtmfTones));
            return mObjSocket.Send(mObjCreator.MakeSendDtmf(zyTag, dtmfTones));
        }
        #endregion

        #region ReasonCodes

        /// <summary>
        /// Sets the current list of reason codes attached to a channel
        /// reason codes are inherited from a source channel during a transfer
        /// and can be changed using this command
        /// </summary>
        /// <param name="zyTag">ZyTag of callback channel</param>
        /// <param name="reasonCodes">List of reason codes</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 channel not found
        /// </returns>
        public int SetReasonCodes(string zyTag, List<string> reasonCodes)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: SetReasonCodes refused. (Not Logged in)"));
                return -1;
            }
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: CallAccept refused. (zyTag is null or empty)"));
                return -2;
            }
            // The log depends on list size: 0 logs emptyList, 1 logs the code itself, more logs a
            // count. An empty list is still sent.
            if (reasonCodes.Count == 0)
                RaiseDebug(string.Format("ZAP: SetReasonCodes({0}, emptyList)", zyTag));
            else if (reasonCodes.Count == 1)
                RaiseDebug(string.Format("ZAP: SetReasonCodes({0}, {1})", zyTag, reasonCodes[0]));
            else
                RaiseDebug(string.Format("ZAP: SetReasonCodes({0}, {1} reasons)", zyTag, reasonCodes.Count));
            return mObjSocket.Send(mObjCreator.MakeSetReasonCodes(zyTag, reasonCodes));
        }
        #endregion

        #region Subscription functions

        /// <summary>
        /// Wraps the three values in a QueueSubscription and uses the single-subscription path.
        /// </summary>
        public int Subscribe(string queue, SubscriptionType type, int skill)
        {
            return Subscribe(new QueueSubscription(queue, type, skill));
        }

        /// <summary>
        /// Subscribe to queue
        /// </summary>
        /// <param name="subscription">Queuename, type and skill</param>
        public int Subscribe(QueueSubscription subscription)
        {
            // Logs queue and type, not skill.
            RaiseDebug(string.Format("ZAP: Subscribe({0}, {1})", subscription.Queuename, Dictionaries.SubscriptionTypeToString(subscription.Type)));
            var lst = new List<QueueSubscription>();
            lst.Add(subscription);
            // The access check runs in PrivateSubscribeNoLog after the debug line, so refused
            // calls are still logged.
            return PrivateSubscribeNoLog(lst);
        }

        /// <summary>
        ///     Subscribe to queues
        /// </summary>
        /// <param name="subscriptions">List of Queuename, type and skill</param>
        public int Subscribe(List<QueueSubscription> subscriptions)
        {
            // Logs only the count before the shared send path.
            RaiseDebug("ZAP: Subscribe(" + subscriptions.Count + " queues)");
            return PrivateSubscribeNoLog(subscriptions);
        }

        /// <summary>
        ///     Subscribe to queues returns -1 if client is not logged in
        /// </summary>
        /// <param name="subscriptions">List of Queuename, type and skill</param>
        private int PrivateSubscribeNoLog(List<QueueSubscription> subscriptions)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // All subscriptions go out in one message.
            return mObjSocket.Send(mObjCreator.MakeSubscribe(-1, subscriptions));
        }

        /// <summary>
        /// Logs and wraps the queue in a one-element list; the access check comes afterwards in
        /// PrivateUnsubscribeNoLog.
        /// </summary>
        public int Unsubscribe(string queue)
        {
            RaiseDebug(string.Format("ZAP: Unsubscribe({0})", queue));
            var lst = new List<string>();
            lst.Add(queue);
            return PrivateUnsubscribeNoLog(lst);
        }

        /// <summary>
        /// Unsubscribe from queues
        /// </summary>
        /// <param name="queues">List of queuenames</param>
        /// <returns></returns>
        public int Unsubscribe(List<string> queues)
        {
            // Logs the count before the shared path applies the access check.
            RaiseDebug("ZAP: Unsubscribe(" + queues.Count + " queues)");
            return PrivateUnsubscribeNoLog(queues);
        }

        /// <summary>
        /// Unsubscribe from queues returns -1 if client is not logged in
        /// </summary>
        /// <param name="queues"></param>
        /// <returns></returns>
        private int PrivateUnsubscribeNoLog(List<string> queues)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // One message removes all listed queues.
            return mObjSocket.Send(mObjCreator.MakeUnsubscribe(-1, queues));
        }

        /// <summary>
        /// Get subscriptions for current client
        /// </summary>
        public int GetSubscriptions()
        {
            // Checks the user ID instead of the access level; before login it is -1 and the call
            // returns -1. The ID is not reset on close, so afterwards this passes and
            // GetUserSubscriptions' own guard returns -1.
            if (mIntZapUserID < 0)
                return -1;
            RaiseDebug("ZAP: GetSubscriptions()");
            return GetUserSubscriptions(mIntZapUserID);
        }

        /// <summary>
        /// Get subscribers to queues
        /// </summary>
        /// <param name="queuename">Queuename</param>
        public int GetQueueSubscriptions(string queuename)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The queue name is sent without validation.
            RaiseDebug(string.Format("ZAP: GetQueueSubscriptions({0})", queuename));
            return mObjSocket.Send(mObjCreator.MakeQueueSubscriptions(queuename));
        }

        /// <summary>
        /// get subscriptions for a specific ZapUser
        /// </summary>
        /// <param name="zapUserID"></param>
        public int GetUserSubscriptions(int zapUserID)
        {
            // Only logged in users can do this 
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Any user ID can be asked for; no check ties it to this client.
            RaiseDebug(string.Format("ZAP: GetUserSubscriptions({0})", zapUserID));
            return mObjSocket.Send(mObjCreator.MakeUserSubscriptions(zapUserID));
        }

        #endregion

        #region SendMessage

        /// <summary>
        /// Send a message to all clients
        /// </summary>
        /// <param name="msg">Message as UTF-8 encoded bytes</param>
        /// <param name="contentType">Type of message</param>
        public int SendMessage(byte[] msg, string contentType)
        {
            // Reads msg.Length before any check, so a null message throws here; the two-argument
            // overload then logs a second line with ZapUserID -1.
            RaiseDebug(string.Format("ZAP: SendMessage(ALL, {0} bytes, {1})", msg.Length, contentType));
            return SendMessage(-1, msg, contentType);
        }

        /// <summary>
        /// Send a message to client(s)
        /// </summary>
        /// <param name="ZapUserID">ID to send to, -1 means all clients</param>
        /// <param name="msg">Message as UTF-8 encoded bytes</param>
        /// <param name="contentType">Type of message</param>
        public int SendMessage(int ZapUserID, byte[] msg, string contentType)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin && mEnumAccessLevel != AccessLevel.Connected)
                return -1;
            // A null or empty payload returns -2 without starting a thread; like GetUsers, this is
            // also allowed at Connected.
            if (msg == null || msg.Length <= 0)
                return -2;
            RaiseDebug(string.Format("ZAP: SendMessage({0}, {1} bytes, {2})", ZapUserID, msg.Length, contentType));
            // The message is built on the calling thread and only the send runs on the new thread.
            // The caller gets 0 at once and never sees the socket's send result.
            var objThread = new Thread(SendMessageThread);
            objThread.Start(mObjCreator.MakeSendMessage(ZapUserID, contentType, msg));
            return 0;
        }

        /// <summary>
        /// Re-checks type and length because the thread parameter arrives as object; the result of
        /// Send is discarded.
        /// </summary>
        private void SendMessageThread(Object msg)
        {
            if (msg is byte[] && ((byte[])msg).Length > 0)
                mObjSocket.Send((byte[])msg);
        }

        #endregion

        #region Pong

        /// <summary>
        /// Send a pong to the AMI Proxy (queueManager)
        /// </summary>
        /// <returns>
        /// -1 : Client not logged in and not connected
        /// </returns>
        public int Pong()
        {
            // Logged-in clients send without a debug line. Below User or Admin, a connected socket
            // still gets a pong with a debug note, and an unconnected or missing socket returns
            // -1.
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                if (mObjSocket == null || !mObjSocket.Connected)
                {
                    RaiseDebug("ZAP: Pong NOT sent");
                    return -1;
                }
                RaiseDebug("ZAP: Pong sent while not logged in");
                return mObjSocket.Send(mObjCreator.MakePong());
            }
            return mObjSocket.Send(mObjCreator.MakePong());
        }

        #endregion

        #region ChannelRefuse

        /// <summary>
        /// Refuse to take care of a specific channel
        /// </summary>
        /// <param name="zytag">The channel to be ignored</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int RefuseChannel(string zytag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The tag is sent as given, without an empty check.
            RaiseDebug(string.Format("ZAP: RefuseChannel({0})", zytag));
            return mObjSocket.Send(mObjCreator.MakeRefuseChannel(zytag));
        }

        /// <summary>
        /// Refuse to take care of any channel in a specifc queue  
        /// </summary>
        /// <param name="queuename">Queue not to ring on</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int RefuseQueue(string queuename)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The queue name is sent as given.
            RaiseDebug(string.Format("ZAP: RefuseQueue({0})", queuename));
            return mObjSocket.Send(mObjCreator.MakeRefuseQueue(queuename));
        }

        /// <summary>
        /// Refuse to take care of any channel
        /// </summary>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int RefuseAll()
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Takes no arguments; only the access check applies.
            RaiseDebug("ZAP: RefuseAll()");
            return mObjSocket.Send(mObjCreator.MakeRefuseAll());
        }

        #endregion

        #region SetUserDestination

        /// <summary>
        /// Set ringing destination of current client
        /// Default siptrunk is the one used during login, but this was the only variable used during login
        /// </summary>
        /// <param name="siptrunk">The sip trunk to bring priority</param>
        /// <param name="extension">Extension to bring priority</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// </returns>
        public int SetUserDestination(string siptrunk, string extension)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Logs the new target before storing it.
            RaiseDebug(string.Format("ZAP: SetUserDestination({0}, {1})", siptrunk, extension));
            // Local trunk and extension change before the send, so Destination shows the new
            // target immediately.
            mStrSipTrunk = siptrunk;
            mStrExtension = extension;
            return mObjSocket.Send(mObjCreator.MakeSetUserDestination(-1, siptrunk, extension));
        }

        #endregion

        #region Mail handling

        /// <summary>
        /// Accepts a mail offer
        /// </summary>
        /// <param name="mailZyTag">ZyTag of mail channel</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : mailZyTag not found
        /// </returns>
        public int MailAccept(string mailZyTag)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: MailAccept refused. (Not Logged in)"));
                return -1;
            }
            // A null or empty tag returns -2 without sending.
            if (string.IsNullOrEmpty(mailZyTag))
            {
                RaiseDebug(string.Format("ZAP: MailAccept refused. (MailZyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: MailAccept({0})", mailZyTag));
            return mObjSocket.Send(mObjCreator.MakeMailAccept(mailZyTag));
        }

        /// <summary>
        /// Change channel to mail, set ownership on channel and set time in queue to secondsFromNow
        /// </summary>
        /// <param name="zyTag">ZyTag of mail channel</param>
        /// <param name="secondsFromNow">Seconds from now the mail shall be consumers</param>
        /// <param name="result">ToEvent result</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : mailZyTag not found
        /// </returns>
        public int MailAdd(string zyTag, int secondsFromNow, ChannelTransferResult result)
        {
            // Forwards an empty owner username.
            return MailAdd(zyTag, secondsFromNow, result, "");
        }

        /// <summary>
        /// Change channel to mail, set ownership on channel and set time in queue to secondsFromNow
        /// </summary>
        /// <param name="zyTag">ZyTag of mail channel</param>
        /// <param name="secondsFromNow">Seconds from now the mail shall be consumers</param>
        /// <param name="ownerUsername">Give someone else ownership of the resulting callback</param>
        /// <param name="result">ToEvent result</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : mailZyTag not found
        /// </returns>
        public int MailAdd(string zyTag, int secondsFromNow, ChannelTransferResult result, string ownerUsername)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: MailAdd refused. (Not Logged in)"));
                return -1;
            }
            // Only the tag is checked; delay, result and owner are sent as given.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: MailAdd refused. (ZyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: MailAdd({0}, {1}, {2})", zyTag, secondsFromNow, ownerUsername));
            return mObjSocket.Send(mObjCreator.MakeMailAdd(zyTag, secondsFromNow, result, ownerUsername));
        }

        /// <summary>
        /// Move email channel to another queue
        /// </summary>
        /// <param name="zyTag">ZyTag of mail channel</param>
        /// <param name="sourceQueue">Queue to move from</param>
        /// <param name="destinationQueue">Queue to move to</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : mailZyTag not found
        /// </returns>
        public int MailMove(string zyTag, string sourceQueue, string destinationQueue)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: MailMove refused. (Not Logged in)"));
                return -1;
            }
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: MailMove refused. (ZyTag is null or empty)"));
                return -2;
            }
            // Equal queues return -3. The comparison is ordinal and case-sensitive, so "Sales" and
            // "sales" pass, and two nulls count as equal.
            if (sourceQueue == destinationQueue)
            {
                RaiseDebug(string.Format("ZAP: MailMove refused. (Queues are equal)"));
                return -3;
            }
            RaiseDebug(string.Format("ZAP: MailMove({0}, {1}, {2})", zyTag, sourceQueue, destinationQueue));
            return mObjSocket.Send(mObjCreator.MakeMailMove(zyTag, sourceQueue, destinationQueue));
        }

        /// <summary>
        /// Mark an e-mail as spam
        /// </summary>
        /// <param name="zyTag">ZyTag of mail channel</param>
        /// <param name="queuename">Spam queue</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : mailZyTag not found
        /// </returns>
        public int MarkAsSpam(string zyTag, string queuename)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
            {
                RaiseDebug(string.Format("ZAP: MarkAsSpam refused. (Not Logged in)"));
                return -1;
            }
            // Only the tag is checked; the spam queue name is sent as given.
            if (string.IsNullOrEmpty(zyTag))
            {
                RaiseDebug(string.Format("ZAP: MarkAsSpam refused. (ZyTag is null or empty)"));
                return -2;
            }
            RaiseDebug(string.Format("ZAP: MarkAsSpam({0}, {1})", zyTag, queuename));
            return mObjSocket.Send(mObjCreator.MakeMarkAsSpam(zyTag, queuename));
        }

        #endregion

        #region Channel handling

        /// <summary>
        /// Changes channel to resolved
        /// Use with caution, all resolved channels are lost forever
        /// </summary>
        /// <param name="zyTag"> zyTag</param>
        /// <param name="result">code to save</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : zyTag not found
        /// </returns>
        public int SetChannelResolved(string zyTag, ChannelTransferResult result)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // zyTag is not checked for empty here; it goes to the creator as given together with
            // the result.
            RaiseDebug(string.Format("ZAP: SetChannelResolved({0})", zyTag));
            return mObjSocket.Send(mObjCreator.MakeSetChannelResolved(zyTag, result));
        }

        /// <summary>
        /// Change ownership of a channel
        /// </summary>
        /// <param name="zyTag"> zyTag</param>
        /// <param name="owner">new owner</param>
        /// <returns>
        /// 0 : OK
        /// -1 : Client not logged in
        /// -2 : zyTag not found
        /// </returns>
        public int ChangeOwner(string zyTag, int owner)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // The new owner ID is sent without validation.
            RaiseDebug(string.Format("ZAP: ChangeOwner({0}, {1})", zyTag, owner));
            return mObjSocket.Send(mObjCreator.MakeChangeOwner(zyTag, owner));
        }

        /// <summary>
        /// Enable and disable greeting playback on this client
        /// </summary>
        /// <param name="listenGreeting">True to listen</param>
        /// <returns></returns>
        public int SetListenGreeting(bool listenGreeting)
        {
            // Only logged in users can do this
            if (mEnumAccessLevel != AccessLevel.User && mEnumAccessLevel != AccessLevel.Admin)
                return -1;
            // Sends the new flag but does not update mBolListenGreeting, so ListenGreeting still
            // returns the value from Login.
            RaiseDebug(string.Format("ZAP: SetListenGreeting({0})", listenGreeting));
            return mObjSocket.Send(mObjCreator.MakeSetListenGreeting(listenGreeting));
        }
#endregion
    }
}
