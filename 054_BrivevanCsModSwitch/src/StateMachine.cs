/*
 * Connects a client for a call server to this state machine and turns the client's spy, offer and
 * user events into updates of local channel and user objects. The constructor stores the
 * collaborators, derives the chat limits and creates the client. It subscribes one handler for
 * each client event, builds the synchronous call helpers and picks the client type. Most spy
 * handlers return early while the user or channel lists are still flagged as not received. They
 * then find the local channel by its ZyTag or the user by name or id, copy in the latest client
 * channel data, add a history entry and raise change notifications through TaskDispatcher. Extra
 * steps, such as resetting the next incoming channel, showing messages or setting the receiver,
 * run only when the event concerns the own user. The LogOwn helpers write an entry only when the
 * given username is the own user's.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zap;
using System.Windows.Forms;
using System.Threading;
using Brivevan.Cs.Mod.Operator;
using ConfigFileFormat = Brivevan.Cs.Lib.Data.File.Ini.ConfigFileFormat;
using Brivevan.Cs.Mod.Form;
using TestType = Brivevan.Cs.Mod.Operator.DgTestTestType;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Timestamp;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Operator.Paths;
using Brivevan.Cs.Lib.Controller;
using BwPresence = Brivevan.Cs.Lib.ThirdPartyIntegration.BroadWorksPresence;
using Brivevan.Cs.Mod.Switch.Events;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Lib.WpfControls.Telephony;
using Brivevan.Cs.Lib.WpfControls.Multimedia;

namespace Brivevan.Cs.Mod.Switch {
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider {

        #region fields
        private IServerTime           serverTime;
        private OwnUserEventProxy     ownuserproxy;

        private IConfig               m_config;
        private Brivevan.Cs.Mod.Operator.IAudioConfig       m_audioconfig;
        private CallStatusTranslator  m_statustranslator;
        private ILanguageConfig       m_langconfig;
        private IConnectionStatus     m_connectionStatus;
        private ITargetFormatter      m_targetformatter;

        private IStateActionDescString
                                      m_istateactiondescstring;
        private ISipTrunk             m_siptrunk;

        // Synchronous client call communication
        private ZapClient             m_client;
        private Brivevan.Cs.Lib.Controller.Controller    controller;
        // Synchronisation
        private SynchConnect          synchcall_connect;
        /// <summary>
        /// Each helper is built in the constructor with this state machine passed in, so all of
        /// them share its client and state.
        /// </summary>
        private SynchGetUsers         synchcall_getusers;
        private SynchLogin            synchcall_login;
        private SynchSendLogOutMsg    synchcall_sendlogoutmsg;
        private SynchSendLoginCancelledMsg  synchcall_sendlogincancelledmsg;
        private SynchGetChannels      synchcall_getchannels;

        private SwitchUserConnectionStateSetter
                                      userconnectionstatesetter;

        // object constant  used in logwriting
        private const string LogId = "DebugStatemachine";

        /// <summary>
        /// Reading this property logs a low-level warning every time the flag is false, so each
        /// handler that returns early because of it still leaves a trace in the log.
        /// </summary>
        private bool UsersReceived {
            get {
                if (_switchusersreceived == false)
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "Switch.StateMachine: _switchusersreceived is false", null);
                return _switchusersreceived;
            }
        }

        /// <summary>
        /// Same pattern as UsersReceived: a false value is logged on every read, then returned. The
        /// spy handlers use this check to ignore events until the channel list is present.
        /// </summary>
        private bool ChannelsReceived {
            get {
                if (_switchchannelsreceived == false)
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "Switch.StateMachine: _switchchannelsreceived is false", null);
                return _switchchannelsreceived;
            }
        }

        /// <summary>
        /// Same pattern for queues: a false flag is logged on each read before it is returned.
        /// </summary>
        private bool QueuesReceived {
            get {
                if (_switchqueuesreceived == false)
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "Switch.StateMachine: _switchqueuesreceived is false", null);
                return _switchqueuesreceived;
            }
        }

        /// <summary>
        /// True only when the own user has a reason-code channel assigned; a null channel means no
        /// reason codes apply.
        /// </summary>
        private bool HandledCallWithReasonCodes {
            get {
                return (OwnUser.ReasonCodeChannel != null);
            }
        }

        private bool HasCallRecording {
            get {
                return _Hascallrecording;
            }
        }

        // Asynchonous client command communication
        private System.Timers.Timer         m_tasktimer;
        /// <summary>
        /// Holds TaskDispatcher items for the asynchronous side, which the comment above pairs with
        /// m_tasktimer.
        /// </summary>
        private Queue<TaskDispatcher>       m_taskqueue;

        //  use uservalue timer as general timer for execute action case of unavailable queuephone
        //  use uservalue for that
        private System.Timers.Timer         unavailable_action_timer;

        // auto idle timer if back in manual idel
        private System.Timers.Timer         manualidle_timer;  
        private System.Timers.Timer         beginUpdateBackupSubscriptionTimer;

        // Switch user state provide timer
        private System.Timers.Timer         switchuserstatewrapprovider_timer;
        private System.Timers.Timer         switchuserstatebeginwrap_timer;


        // Monitoring
        public const string DisplayName = "StateMachine";

        #endregion

        #region construction

        /// <summary>
        /// The chained this() call runs before this body, so any field set both there and here ends
        /// with the value set here. The controller, server time and config objects are kept for
        /// later use. The three role flags pick m_clienttype at the end.
        /// </summary>
        public StateMachine(
                            IConfig config,
                            Brivevan.Cs.Mod.Operator.IAudioConfig audioconfig,
                            ILanguageConfig langconfig,
                            IStateActionDescString
                            istateactiondescstring,
                            ITargetFormatter targetformatter,
                            CallStatusTranslator statusTranslator,
                            bool isSwitchAgent,
                            bool iscontactcenteragent,
                            bool isServiceCenter,
                            Lib.Controller.Controller controller,
                            SwitchUserWorkState admininactivetype,
                            IServerTime serverTime,
                            bool isAdministrator,
                            bool isContactCenter,
                            ISipTrunk siptrunk,
                            IConnectionStatus connectionStatus) : this() {
            m_connectionStatus = connectionStatus;
            m_siptrunk = siptrunk;
            m_config = config;
            m_audioconfig = audioconfig;
            m_langconfig = langconfig;
            m_targetformatter = targetformatter;
            m_statustranslator = statusTranslator;
            m_istateactiondescstring = istateactiondescstring;
            m_iscontactcenteragent = iscontactcenteragent;
            m_isServiceCenter = isServiceCenter;
            m_admininactivetype = admininactivetype;
            this.serverTime = serverTime;
            this.isAdministrator = isAdministrator;
            this.m_isContactCenter = isContactCenter;


            // chat numbers
            m_maxchatsonidle = config.MaxChatsOnIdle == 0 ? 6 : config.MaxChatsOnIdle;
            // A configured value of 0 means unset and falls back to 6. For example MaxChatsOnBusy
            // 0 gives 6 and 3 keeps 3. The idle limit above follows the same rule.
            m_maxchatsonbusy = config.MaxChatsOnBusy == 0 ? 6 : config.MaxChatsOnBusy;

            // One client is created per state machine, and every event below is routed to a
            // handler of this class. The constructor itself issues no connect call; it only
            // creates the client and turns on ping checking.
            m_client = new ZapClient();
            m_client.PingCheckEnabled = true;

            // AMI client events
            m_client.OnAsteriskDisconected      += new ZapClient.AsteriskDisconectedEventHandler(m_client_OnAsteriskDisconected);
            m_client.OnAsteriskReconected       += new ZapClient.AsteriskReconectedEventHandler(m_client_OnAsteriskReconected);
            m_client.OnChannelAdded             += new ZapClient.ChannelAddedEventHandler(m_client_OnChannelAdded);
            m_client.OnChannelDetail            += new ZapClient.ChannelDetailEventHandler(m_client_OnChannelDetail);
            m_client.OnChannelNotFound          += new ZapClient.ChannelNotFoundEventHandler(m_client_OnChannelNotFound);
            m_client.OnChannelRemoved           += new ZapClient.ChannelRemovedEventHandler(m_client_OnChannelRemoved);
            m_client.OnChannelsUpdated          += new ZapClient.ChannelsUpdatedEventHandler(m_client_OnChannelsUpdated);
            m_client.OnUpdateChannelFailed      += new ZapClient.UpdateChannelFailedEventHandler(m_client_OnUpdateChannelFailed);
            m_client.OnChannelEnqueueFailed     += new ZapClient.ChannelEnqueueFailedEventHandler(m_client_OnChannelEnqueueFailed);
            m_client.OnChannelJoinedQueue       += new ZapClient.ChannelJoinedQueueEventHandler(m_client_OnChannelJoinedQueue);
            m_client.OnChannelLeftQueue         += new ZapClient.ChannelLeftQueueEventHandler(m_client_OnChannelLeftQueue);
            m_client.OnChannelLinked            += new ZapClient.ChannelLinkedEventHandler(m_client_OnChannelLinked);
            m_client.OnChannelUnlinked          += new ZapClient.ChannelUnlinkedEventHandler(m_client_OnChannelUnlinked);
            m_client.OnSpyTrying                += new ZapClient.SpyTryingEventHandler(m_client_OnSpyTrying);
            m_client.OnSpyRinging               += new ZapClient.SpyRingingEventHandler(m_client_OnSpyRinging);
            m_client.OnSpySuccess               += new ZapClient.SpySuccessEventHandler(m_client_OnSpySuccess);
            m_client.OnSpyFailed                += new ZapClient.SpyFailedEventHandler(m_client_OnSpyFailed);
            m_client.OnQueueAdded               += new ZapClient.QueueAddedEventHandler(m_client_OnQueueAdded);
            m_client.OnQueueDetail              += new ZapClient.QueueDetailEventHandler(m_client_OnQueueDetail);
            m_client.OnQueueRemoved             += new ZapClient.QueueRemovedEventHandler(m_client_OnQueueRemoved);
            m_client.OnQueues                   += new ZapClient.QueuesEventHandler(m_client_OnQueues);
            m_client.OnQueueSubscriptions       += new ZapClient.QueueSubscriptionsEventHandler(m_client_OnQueueSubscriptions);
            m_client.OnStandbyChanged           += new ZapClient.StandbyChangedEventHandler(m_client_OnStandbyChanged);
            m_client.OnMonitoredChanged         += new ZapClient.MonitoredChangedEventHandler(m_client_OnMonitoredChanged);
            m_client.OnDialFailed               += new ZapClient.DialFailedEventHandler(m_client_OnDialFailed);
            m_client.OnDialSucceeded            += new ZapClient.DialSucceededEventHandler(m_client_OnDialSucceeded);
            m_client.OnDialTrying               += new ZapClient.DialTryingEventHandler(m_client_OnDialTrying);
            m_client.OnDialRinging              += new ZapClient.DialRingingEventHandler(m_client_OnDialRinging);
            m_client.OnDialFromRinging          += new ZapClient.DialFromRingingEventHandler(m_client_OnDialFromRinging);
            m_client.OnDialFromTrying           += new ZapClient.DialFromTryingEventHandler(m_client_OnDialFromTrying);
            m_client.OnQueueNotFound            += new ZapClient.QueueNotFoundEventHandler(m_client_OnQueueNotFound);

            // Transfer events
            m_client.OnTransferTrying           += new ZapClient.TransferTryingEventHandler(m_client_OnTransferTrying);
            m_client.OnTransferAnnouncing       += new ZapClient.TransferAnnouncingEventHandler(m_client_OnTransferAnnouncing);
            m_client.OnTransferRinging          += new ZapClient.TransferRingingEventHandler(m_client_OnTransferRinging);
            m_client.OnTransferFailed           += new ZapClient.TransferFailedEventHandler(m_client_OnChannelTransferFailed);
            m_client.OnTransferSucceeded        += new ZapClient.TransferSucceededEventHandler(m_client_OnTransferSucceeded);
            m_client.OnTransferPreparing        += new ZapClient.TransferPreparingEventHandler(m_client_OnTransferPreparing);
            m_client.OnBridgeFailed             += new ZapClient.BridgeFailedEventHandler(m_client_OnBridgeFailed);
            m_client.OnBridgeSucceeded          += new ZapClient.BridgeSucceededEventHandler(m_client_OnBridgeSucceeded);

            // offering and listen events
            m_client.OnCallbackAccepted         += new ZapClient.CallbackAcceptedEventHandler(m_client_OnCallbackAccepted);
            m_client.OnCallbackOffer            += new ZapClient.CallbackOfferEventHandler(m_client_OnCallbackOffer);
            m_client.OnCallbackOfferFailed      += new ZapClient.CallbackOfferFailedEventHandler(m_client_OnCallbackOfferFailed);
            m_client.OnCallbackListenPlaying    += new ZapClient.CallbackListenPlayingEventHandler(m_client_OnCallbackListenPlaying);
            m_client.OnCallOffer                += new ZapClient.CallOfferEventHandler(m_client_OnCallOffer);
            m_client.OnCallOfferFailed          += new ZapClient.CallOfferFailedEventHandler(m_client_OnCallOfferFailed);
            m_client.OnMailOffer                += new ZapClient.MailOfferEventHandler(m_client_OnMailOffer);
            m_client.OnMailOfferFailed          += new ZapClient.MailOfferFailedEventHandler(m_client_OnMailOfferFailed);
            m_client.OnMailAccepted             += new ZapClient.MailAcceptedEventHandler(m_client_OnMailAccepted);
            m_client.OnMailServerDisconnected   += new ZapClient.MailServerDisconnectedEventHandler(m_cleint_OnMailServerDisconnected);
            m_client.OnMailServerReconected     += new ZapClient.MailServerReconectedEventHandler(m_client_OnMailServerReconnected);

            // Social media events
            m_client.OnSocialAccepted           += new ZapClient.SocialAcceptedEventHandler(m_client_OnSocialAccepted);

            // subscription events
            m_client.OnSubscriptionsAdded       += new ZapClient.SubscriptionsAddedEventHandler(m_client_OnSubscriptionAdded);
            m_client.OnSubscriptionsRemoved     += new ZapClient.SubscriptionsRemovedEventHandler(m_client_OnSubscriptionRemoved);
            m_client.OnUserSubscriptions        += new ZapClient.UserSubscriptionsEventHandler(m_client_OnUserSubscriptions);

            // user events
            m_client.OnUserNotFound             += new ZapClient.UserNotFoundEventHandler(m_client_OnUserNotFound);
            m_client.OnUserUpdated              += new ZapClient.UserUpdatedEventHandler(m_client_OnUserUpdated);
            m_client.OnUserSetUnavailable       += new ZapClient.UserSetUnavailableEventHandler(m_client_OnUserSetUnavailable);

            // connection events
            m_client.OnClosed                   += new ZapClient.ClosedEventHandler(m_client_OnClosed);
            m_client.OnConnected                += new ZapClient.ConnectedEventHandler(m_client_OnConnected);
            m_client.OnInternalError            += new ZapClient.InternalErrorEventHandler(m_client_OnInternalError);
            m_client.OnMessageReceived          += new ZapClient.MessageReceivedEventHandler(m_client_OnMessageReceived);
            m_client.OnPing                     += new ZapClient.PingEventHandler(m_client_OnPing);
            m_client.OnDebug                    += new ZapClient.DebugEventHandler(m_client_OnDebug);
            m_client.OnLinks                    += new ZapClient.LinksEventHandler(m_client_OnLinks);

            this.controller = controller;

            // Synchronisation
            synchcall_connect = new SynchConnect(this);
            synchcall_getusers = new SynchGetUsers(this);
            synchcall_login = new SynchLogin(this);
            synchcall_sendlogoutmsg = new SynchSendLogOutMsg(this);
            synchcall_sendlogincancelledmsg = new SynchSendLoginCancelledMsg(this);
            synchcall_getchannels = new SynchGetChannels(this);

            // The order of the checks sets priority. isSwitchAgent wins over the other flags. A
            // contact center agent counts only when isServiceCenter is false. Any service center
            // falls to administrator. For example agent=false, contactcenter=true, service=true
            // gives ContactCenterAdministrator. If all three flags are false, m_clienttype is left
            // untouched.
            if (isSwitchAgent == true)
                m_clienttype = ClientType.Telephony;
            else if (iscontactcenteragent == true && isServiceCenter == false)
                m_clienttype = ClientType.ContactCenterAgent;
            else if (isServiceCenter == true)
                m_clienttype = ClientType.ContactCenterAdministrator;
        }

        #endregion

        #region iconnectionmanager

        /// <summary>
        /// Passes each debug message from the client to the low-level OK log under its own proxy
        /// tag, prefixed so it can be told apart from the state machine's own entries.
        /// </summary>
        private void m_client_OnDebug(ZapClient sender, Zap.DebugEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("Switch/Statemachine/Proxy", String.Format("Switch.StateMachine A.M.I.Proxy: {0}", e.Msg), null);
        }
        #endregion
        #region itransfermanager
        /// <summary>
        /// Handles a failed spy on a channel. It finds the local channel by ZyTag, refreshes it,
        /// adds a SpyFailed history entry and raises both transfer-changed notifications. It then
        /// tells listeners that the channel user's spy state changed. The own user also gets its
        /// pending incoming channel reset, a timed message box and a client action info.
        /// </summary>
        private void m_client_OnSpyFailed(ZapClient sender, SpyFailedEventArgs e)
        {
            // The read of ChannelsReceived logs the false case, so an ignored spy failure is still
            // visible in the log.
            if (ChannelsReceived == false)
            {
                return;
            }

            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SpyFailed: " + e.SpyTag + ", " + e.Result + "(" + e.Reason + ")", null);

            SwitchChannel switchtransfer;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchtransfer) == true) {

                // The stored channel is updated from the event before the history entry and
                // notifications, so listeners notified below read the new channel data.
                SetZapchannel(switchtransfer, e.Channel.Channel);

                switchtransfer.AddHistory(SwitchChannelEvent.SpyFailed.FromEventArgs(e, this));
                StateMachine.TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchtransfer));
                StateMachine.TaskDispatcher.OnSwitchChannelTransfersChanged(this);

                SwitchUser switchuser = SwitchUser.Empty;
                // The user is looked up by username here, not by user id; if no user matches, only
                // the channel notifications go out.
                if (GetSwitchUser(e.Channel.Channel.ZapUsername, out switchuser) == true) {
                    StateMachine.TaskDispatcher.OnSwitchUserSpyChanged(this, new SwitchUserEventArgs(switchuser));

                }

                // Only the own user gets UI feedback and a reset of incoming-channel state;
                // failures on other users' channels update the data model alone.
                if (e.Channel.Channel.ZapUsername.Equals(OwnUser.ZapUser.Username)) {

                    // Clears the pending incoming channel for this tag and puts lastpick back to
                    // DateTime.MinValue, the earliest possible time.
                    this.ResetNextIncomingChannel(switchtransfer.ZapZyTag);
                    this.lastpick = DateTime.MinValue;


                    bool show = true;
                    if (show == true) {
                        // The reason text is added only when present. With TransferFailed "T",
                        // extension "201", translated result "R" and reason "x", the text is "T
                        // 201 (R - x)". With an empty reason it is "T 201 (R)". The TransferTrying
                        // text is the caption, and the final argument 5 is passed to the message
                        // box.
                        if (String.IsNullOrEmpty(e.Reason) == false) {
                            MdiMessageBox.Show(String.Format("{0} {1} ({2} - {3})", m_langconfig.TransferFailed, e.FromDestination.Extension, m_statustranslator.GetString(e.Result, e.Reason), e.Reason), m_langconfig.TransferTrying, 5);
                        } else {
                            MdiMessageBox.Show(String.Format("{0} {1} ({2})", m_langconfig.TransferFailed, e.FromDestination.Extension, m_statustranslator.GetString(e.Result, e.Reason)), m_langconfig.TransferTrying, 5);
                        }
                    }

                    // The action info always uses the short form: the translation from the result
                    // alone, and no raw reason.
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1} ({2})", m_langconfig.TransferFailed, e.FromDestination.Extension, m_statustranslator.GetString(e.Result)));
                }
            }
            else {
                // An unknown channel is only logged; no notification is raised and no state
                // changes.
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnChannelTransferFailed)", null);
            }
        }

        /// <summary>
        /// Handles a successful spy. The channel lookup and refresh run before the ChannelsReceived
        /// check, so a known channel is updated even while the list is incomplete. An unknown
        /// channel ends the handler. The spying user then gets a history entry and notifications.
        /// When that user is the own user, the receiver is set to its own trunk and extension, and
        /// it is marked to receive the link.
        /// </summary>
        private void m_client_OnSpySuccess(ZapClient sender, SpySuccessEventArgs e)
        {
            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel) == true)
            {
                this.SetZapchannel(switchchannel, e.Channel.Channel);
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnSpySuccess)", null);
                return;
            }

            if (ChannelsReceived == false)
            {
                return;
            }

            LogOwn(switchchannel.ZapUsername, "SpySucceeded", switchchannel.ZapZyTag, e.FromDestination.Extension, e.SpyMode);

            SwitchUser From;
            // The return value is not checked; From is used as filled by the out parameter, and
            // its ZapUserID drives the second lookup below.
            GetSwitchUser(switchchannel.ZapUsername, out From);
            switchchannel.AddHistory(new SwitchChannelEvent.SpySucceeded(new Destination(this, e.FromDestination), From, switchchannel));
            StateMachine.TaskDispatcher.OnSwitchChannelTransferChanged(this, new SwitchChannelEventArgs(switchchannel));
            StateMachine.TaskDispatcher.OnSwitchChannelTransfersChanged(this);

            SwitchUser switchuser = SwitchUser.Empty;
            // The second lookup by user id finds the spying user. The notification and the
            // own-user handling below run only when it is found.
            if (GetSwitchUser(From.ZapUserID, out switchuser) == true)
            {
                StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
                if (switchuser == OwnUser) {
                    // The receiver is the own user's SIP trunk plus the extension for the
                    // channel's voice type, derived from its queue handler. SetReceiver skips the
                    // client call when the channel already has that receiver.
                    int done = SetReceiver(switchchannel, switchuser.ZapUser.Destination.SipTrunk,
                        GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)));
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SetReceiver {0} {1}/{2} ({3})", switchchannel.ZapZyTag,
                        switchuser.ZapUser.Destination.SipTrunk,
                        GetExtensionFromVoiceType(ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)), done), null);

                    // Marks the own user as about to receive the link, clears the pending incoming
                    // channel under the fixed key "Spying" and keeps the channel as SpyChannel.
                    OwnUser.AboutToReceiveLink = true;
                    this.ResetNextIncomingChannel("Spying");
                    this.lastpick = DateTime.MinValue;
                    switchuser.SpyChannel = switchchannel;
                }
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("TrackingTransferChanged", "in OnSwitchTransfersSucceses raised OnSwitchUserTransfersChanged", null);
            }
            // The success info goes to the own user only when someone else did the spying on a
            // channel that belongs to the own user. The own user spying needs no such message,
            // because the receiver handling above already covers it.
            if (switchuser.Equals(OwnUser) == false) {
                if (switchchannel.ZapUsername.Equals(OwnUser.ZapUser.Username)) {
                    OnClientActionInfo(ClientInfoEventArgs.Format("{0} {1}", m_langconfig.TransferSucceeded, e.FromDestination.Extension));
                }
            }
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("TrackingTransferChanged", "in OnSwitchTransfersSucceses", null);
        }

        /// <summary>
        /// Sends the receiver change to the client only when trunk or extension differs from the
        /// channel's current receiver, and returns the client's result. For example, a current
        /// receiver of A/100 and a request of A/100 returns 0 with no call, while A/101 calls
        /// m_client.SetReceiver.
        /// </summary>
        private int SetReceiver(SwitchChannel switchchannel, string siptrunk, string extension)
        {
            if (switchchannel.ReceiverDestination.Extension != extension || switchchannel.ReceiverDestination.SipTrunk != siptrunk ) {
                return m_client.SetReceiver(switchchannel.ZapZyTag, siptrunk, extension);
            }
            return 0;
        }

        /// <summary>
        /// Needs both users and channels received. It refreshes the channel and adds a history
        /// entry built from the event args. Unlike OnSpyTrying, it raises no user notification.
        /// </summary>
        private void m_client_OnSpyRinging(ZapClient sender, SpyEventArgs e)
        {
            if (UsersReceived == false)
                return;

            if (ChannelsReceived == false)
                return;

            LogOwn(e.Channel.Channel.ZapUsername, "SpyRinging", e.Channel, e.FromDestination.Extension);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel) == true)
            {
                this.SetZapchannel(switchchannel, e.Channel.Channel);

                switchchannel.AddHistory(SwitchChannelEvent.SpyTrying.FromEventArgs(e, this));
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnSpyRinging", null);
            }
        }

        /// <summary>
        /// Same guards and refresh as OnSpyRinging, plus a spy-changed notification for the
        /// receiving agent. The agent is found by ZapUserID, and a missing agent is only logged.
        /// </summary>
        private void m_client_OnSpyTrying(ZapClient sender, SpyEventArgs e)
        {
            if (UsersReceived == false)
                return;

            if (ChannelsReceived == false)
                return;

            LogOwn(e.Channel.Channel.ZapUsername, "SpyTrying", e.Channel, e.FromDestination.Extension);

            SwitchChannel switchchannel;
            if (GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel) == true)
            {
                this.SetZapchannel(switchchannel, e.Channel.Channel);

                switchchannel.AddHistory(SwitchChannelEvent.SpyTrying.FromEventArgs(e, this));

                SwitchUser receivingagent;
                if (GetSwitchUser(e.Channel.Channel.ZapUserID, out receivingagent) == true)
                {
                    StateMachine.TaskDispatcher.OnSwitchUserSpyChanged(this, new SwitchUserEventArgs(receivingagent));
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, String.Concat("SwitchUser (Receiving agent: ", e.Channel.Channel.ZapUsername, ") not in map (OnSpyTrying)"), null);
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "SwitchChannel not in map (OnSpyTrying)", null);
            }
        }
        #region offer
        /// <summary>
        /// Entry point for offers to the own user, with no received-list guards. Chat and Xmpp
        /// channels become an Offering transfer attempt on the own user's chat URI or XMPP
        /// extension. Social channels go to OnSocialOffer. Voice channels are auto-accepted when
        /// DoCallOffer is off; otherwise they are offered.
        /// </summary>
        private void m_client_OnCallOffer(ZapClient sender, OfferEventArgs e)
        {

            SwitchChannel offeredchannel = SwitchChannel.Empty;
            // The return value is ignored; the IsEmpty check below covers a channel that is not
            // yet in the map.
            this.GetSwitchChannel(e.Channel.Channel.ZyTag, out offeredchannel);

            // Update previously owned asap, see comment in code of ActivateTransfer.
            if (offeredchannel.IsEmpty == false) {
                offeredchannel.PreviouslyOwned = e.PreviouslyOwned;
            }

            SwitchUser switchuser = this.OwnUser;

            // Text channels get a destination with an empty trunk. A Chat channel uses the own
            // user's ChatUri, and an Xmpp channel uses its XmppExtension.
            if (e.Channel.Channel.ChannelType == ChannelType.Chat || e.Channel.Channel.ChannelType == ChannelType.Xmpp) {
                OnTransferTrying(e.Channel.Channel,
                                 new Zap.Destination("", e.Channel.Channel.ChannelType == ChannelType.Chat ? switchuser.ZapUser.ChatUri : switchuser.ZapUser.XmppExtension),
                                 Zap.TransferType.Unknown,
                                 SwitchChannelEvent.TransferTrying.TransferState.Offering,
                                 switchuser.ZapUserID);
                return;
            }

            if (e.Channel.Channel.ChannelType == ChannelType.Social) {
                OnSocialOffer(e);
                return;
            }

            if (m_config.DoCallOffer == false)
            {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("m_client_OnCallOffer. When CallOffer = false, CallAccept: NextIncomingChannel = ZapZyTag = {0}", e.Channel.Channel.ZyTag), null);
                // The channel is marked as the next incoming one before CallAccept is sent, so it
                // is already marked when the accept goes out. The transfer state below then
                // becomes Accepted instead of Offering.
                this.SetNextIncomingChannel(e.Channel.Channel.ZyTag);
                m_client.CallAccept(e.Channel.Channel.ZyTag);
            }

            // The transfer state follows the config. DoCallOffer true records Offering and waits
            // for the user. False records Accepted, matching the CallAccept just sent.
            this.OnTransferTrying(e.Channel.Channel, switchuser.Destination.ZapDestination,
                     Zap.TransferType.Unknown,
                     m_config.DoCallOffer == true ? SwitchChannelEvent.TransferTrying.TransferState.Offering : SwitchChannelEvent.TransferTrying.TransferState.Accepted,
                     switchuser.ZapUserID);
        }

        /// <summary>
        /// Passes the event's destination, transfer type and receiving user on as an Announcing
        /// transfer attempt, once the channel list has been received.
        /// </summary>
        private void m_client_OnTransferAnnouncing(ZapClient sender, Zap.ChannelTransferEventArgs e)
        {
            if (ChannelsReceived == false)
            {
                return;
            }

            LogOwn(e.Username, "TransferAnnouncing", e.Channel.ZyTag, e.Destination.Extension);
            this.OnTransferTrying(e.Channel, e.Destination, e.TransferType, SwitchChannelEvent.TransferTrying.TransferState.Announcing, e.ReceivingUser);
        }

        /// <summary>
        /// Turns a failed offer into a TransferFailedEventArgs with the own user as receiving user.
        /// Failed offers then take the same path as failed transfers. Text channels use the chat
        /// URI or XMPP extension as destination, as in OnCallOffer. The two string fields are
        /// empty.
        /// </summary>
        private void m_client_OnCallOfferFailed(ZapClient sender, CallOfferFailedEventArgs e)
        {
            SwitchUser switchuser = this.OwnUser;

            if (e.Channel.Channel.ChannelType == ChannelType.Chat || e.Channel.Channel.ChannelType == ChannelType.Xmpp) {
                this.HandleOnChannelTransferFailed(new Zap.TransferFailedEventArgs(e.Channel.Channel,
                                                                                   new Zap.Destination("", e.Channel.Channel.ChannelType == ChannelType.Chat ? switchuser.ZapUser.ChatUri : switchuser.ZapUser.XmppExtension),
                                                                                   switchuser.ZapUserID,
                                                                                   switchuser.Username,
                                                                                   e.Result,
                                                                                   Zap.TransferType.Unknown,
                                                                                   string.Empty, string.Empty, switchuser.ZapUserID));
                return;
            }


            this.HandleOnChannelTransferFailed(new Zap.TransferFailedEventArgs(e.Channel.Channel,
                                                                               switchuser.Destination.ZapDestination,
                                                                               switchuser.ZapUserID,
                                                                               switchuser.Username,
                                                                               e.Result,
                                                                               Zap.TransferType.Unknown,
                                                                               string.Empty, string.Empty, switchuser.ZapUserID));
        }
        #endregion
        private void m_client_OnTransferRinging(ZapClient sender, Zap.ChannelTransferEventArgs e)
        {
        }

        #endregion
        #region iuserstate

        /// <summary>
        /// Acts only when the server marks the own user unavailable; other users and unknown
        /// usernames are ignored. It raises the user's own event first, then the state machine's,
        /// then sets the work state to NoAnswer.
        /// </summary>
        private void m_client_OnUserSetUnavailable(ZapClient sender, UserSetUnavailableEventArgs e)
        {
            SwitchUser switchuser;
            if (GetSwitchUser(e.User.Username, out switchuser) )
            {
                if (switchuser.IsOwnUser == true)
                {
                    // Server has set me unavailable, prevent unsollicitated transferins by not setting me to online!
                    switchuser.OnSetUnavailableFromServer(EventArgs.Empty);
                    this.OnSwitchUserSetUnavailableFromServer(EventArgs.Empty);

                    this.SetUserWorkState(UnavailableReason.NoAnswer);
                }
            }
        }
        #endregion
        /// <summary>
        /// The LogOwn helpers write an entry only when the username equals the own user's. Each
        /// entry has the form "logtype: a1, a2, ...". For example ("SpyTrying", "t1", "201") gives
        /// "SpyTrying: t1, 201". A null username throws, because Equals is called on it.
        /// </summary>
        private void LogOwn(String username, String logtype, object arg1)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}", logtype, arg1), null);
            }
        }

        /// <summary>
        /// Same filter as LogOwn, but writes a low-level warning instead of a top-level OK entry.
        /// </summary>
        private void LogOwnWarning(String username, String logtype, object arg1)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel("Switch/Statemachine/Own", String.Format("{0}: {1}", logtype, arg1), null);
            }
        }

        /// <summary>
        /// The overloads differ only in how many values they join with ", " after the log type.
        /// </summary>
        private void LogOwn(string username, String logtype, object arg1, object arg2)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}", logtype, arg1, arg2), null);
            }
        }

        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}", logtype, arg1, arg2, arg3), null);
            }
        }

        private void LogOwnWarning(string username, String logtype, object arg1, object arg2, object arg3)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}", logtype, arg1, arg2, arg3), null);
            }
        }
        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3, object arg4)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}, {4}", logtype, arg1, arg2, arg3, arg4), null);
            }
        }

        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}, {4}, {5}", logtype, arg1, arg2, arg3, arg4, arg5), null);
            }
        }

        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}", logtype, arg1, arg2, arg3, arg4, arg5, arg6), null);
            }
        }

        /// <summary>
        /// Seven-value form; the same own-user filter and format apply.
        /// </summary>
        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}, {7}", logtype, arg1, arg2, arg3, arg4, arg5, arg6, arg7), null);
            }
        }

        /// <summary>
        /// Largest overload, with eight values after the log type; more values need a new overload
        /// or a single combined argument.
        /// </summary>
        private void LogOwn(string username, String logtype, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8)
        {
            if (username.Equals(OwnUser.ZapUser.Username)) {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("Switch/Statemachine/Own", String.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}", logtype, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8), null);
            }
        }
    }
}
