/*
 * Connects the state machine to the switch server, logs the own user in, keeps queue subscriptions
 * in line with the configuration, and logs out again. Connect waits until the controller reports
 * that everything is initialized, then queues _BeginConnect on a thread-pool thread. Inside a
 * single-entry guard, _BeginConnect runs a fixed sequence of blocking synchronizer calls: connect,
 * list users to resolve a login of the same user elsewhere, log in with an MD5 challenge response,
 * and list channels. It then sends queue, channel-detail and link requests without waiting and
 * updates queue subscriptions. A failure at any step ends in Close(true) and OnLoginFailed. The
 * subscribe and unsubscribe mediators each keep a pending set under a lock, so a repeated request
 * for the same queue is not sent twice.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using System.Text;

using System.Threading;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net;

using Zap;

using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.ThirdPartyIntegration;
using Brivevan.Cs.Mod.Form;
using System.Windows.Media;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Manages the connection, and communication with the SwitchServer. 
    /// </summary>
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        #region methods
        #region Internal Synch

        /// <summary>
        /// Makes a synchronized call to the client's connect method.
        /// </summary>
        internal int SynchCallConnect()
        {
            // Only the client's error code is returned. The connection outcome that _BeginConnect
            // acts on (connected flag, login nonce, server version, failure reason) comes from the
            // SynchConnectArgs produced by synchcall_connect.Call, not from this value.
            int errcode = m_client.Connect(m_config.AmiProxyIP, m_config.AmiProxyPort);

            Log.LogOkMiddleLevel(logId, string.Format("Zap SynchCall Connect to {0}, {1} ({2})", m_config.AmiProxyIP, m_config.AmiProxyPort, errcode), null);

            return errcode;
        }

        /// <summary>
        /// Sends the login request. The credential is a challenge response built from the nonce
        /// that the connect step returned, and it is paired with the requested work state and mode
        /// plus every identity and option field from m_config.
        /// </summary>
        internal int SynchCallLogin(string nonce, UserMode usermode, WorkState workstate)
        {
            string displayname = m_config.LyncChatExtension;
            // The username and the password string are each reduced to lowercase hex MD5 before
            // they are joined with the nonce, so psw itself is never passed to Login. The plain
            // m_config.UserName is still sent as the first Login argument.
            string username = CreateMD5Hash(m_config.UserName);
            string psw = CreateMD5Hash("YOUR_LOGIN_SECRET");
            // The hashed input has the shape "<32 hex>:<nonce>:<32 hex>". For a nonce "n1" that is
            // the user digest, ":n1:", then the password digest, and response is again 32
            // lowercase hex characters.
            string response = CreateMD5Hash(username + ':' + nonce + ':' + psw);

            // Administrators always log in with an Inactive work state carrying the localized
            // Administrator text, which overrides the requested workstate. Chat state is Enabled
            // only when displayname (the chat extension setting) is non-empty, and that same value
            // is passed as the display-name argument after it.
            int errcode = m_client.Login(m_config.UserName,
                                                    m_config.DisplayName,
                                                    m_config.SipTrunk,
                                                    m_config.Extension,
                                                    response,
                                                    UserState.Unknown,
                                                    isAdministrator ? new WorkState(UserWorkState.Inactive, m_langconfig.Administrator) : workstate,
                                                    usermode,
                                                    false,
                                                    m_clienttype,
                                                    m_config.GreetingFile,
                                                    m_config.GreetingListen,
                                                    m_config.DoCallOffer,
                                                    m_config.DialLanguage,
                                                    m_config.DialMOH,
                                                    string.IsNullOrEmpty(displayname) ? UserChatState.Unknown : UserChatState.Enabled,
                                                    displayname,
                                                    IsContactcenterAgent,
                                                    UserMailState.All_social_media_invites,
                                                    m_config.ClientTimerProfileID,
                                                    m_config.VoiceType,
                                                    UserSocialState.All_social_media_invites,
                                                    m_config.BroadworksExtension,
                                                    m_config.LyncVoiceExtension,
                                                    m_config.XmppExtension,
                                                    UserState.Unknown,
                                                    m_config.ClientVersion
                                                    );

            // Logs only the username, trunk, extension and error code; the response digest is not
            // written to the log.
            Log.LogOkLowLevel(logId, string.Format("Login {0}, {1}/{2} ({3})", m_config.UserName, m_config.SipTrunk, m_config.Extension, errcode), null);

            return errcode;
        }

        /// <summary>
        /// Asks another session of the same user to log out. The message carries this machine's
        /// address so that the receiving session has it in the payload.
        /// </summary>
        internal int SynchCallSendMsgUserLogout(ZapUser zapuser)
        {
            string ip = "Unknown";
            try
            {
                // Uses the first address DNS returns for the local host name, which can be IPv4 or
                // IPv6 depending on resolver order. If the lookup throws, or returns an empty
                // array so that host[0] throws, the exception is logged and the message carries
                // "Unknown".
                IPAddress[] host = Dns.GetHostAddresses(Dns.GetHostName());
                ip = host[0].ToString();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SynchCallSendMsgUserLogout: Failed", ex, null);
            }
            Message.MultiLogout logout = new Message.MultiLogout(ip);
            // Addressed by the other session's ZapUserID. The value returned is the client's send
            // error code, not an acknowledgement from that session.
            int errcode = m_client.SendMessage(zapuser.ZapUserID, logout.GetBytes(), "");
            Log.LogOkLowLevel(logId, string.Format("SynchCall SendMessage MultiLogout ({0})", errcode), null);
            return errcode;
        }

        /// <summary>
        /// Sent when the user declines to take over another session. Address resolution and the
        /// "Unknown" fallback work as for the logout message.
        /// </summary>
        internal int SynchCallSendMsgUserLoginCancelled(ZapUser zapuser)
        {
            string ip = "Unknown";
            try
            {
                IPAddress[] host = Dns.GetHostAddresses(Dns.GetHostName());
                ip = host[0].ToString();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SynchCallSendMsgUserLoginCancelled: Failed", ex, null);
            }
            Message.LoginCancelled cancelled_login = new Message.LoginCancelled(ip);
            int errcode = m_client.SendMessage(zapuser.ZapUserID, cancelled_login.GetBytes(), "");
            Log.LogOkLowLevel(logId, string.Format("SynchCall SendMessage LoginCancelled ({0})", errcode), null);
            return errcode;
        }

        internal int SynchCallGetUsers()
        {
            // Only issues the request and returns the client's error code; the user list reaches
            // _BeginConnect through the UsersEventArgs result of synchcall_getusers.Call.
            int errcode = m_client.GetUsers();

            Log.LogOkLowLevel(logId, string.Format("SynchCall GetUsers ({0})", errcode), null);
            return errcode;
        }

        internal int SynchCallGetChannels()
        {
            // Only issues the request; the channel list reaches _BeginConnect through the result
            // of synchcall_getchannels.Call.
            int errcode = m_client.GetChannels();

            Log.LogOkLowLevel(logId, string.Format("SynchCall GetChannels ({0})", errcode), null);
            return errcode;
        }
        #endregion


        #region Protected Connect
        /// <summary>
        /// Default connect: requests an Inactive work state together with the user mode from
        /// configuration.
        /// </summary>
        protected virtual void Connect()
        {
            Log.LogOkLowLevel(logId, "Connect", null);
            Connect(SwitchUserWorkState.Inactive, m_config.UserMode);
        }

        /// <summary>
        /// Connects to the client's configured SipTrunk.
        /// </summary>
        /// <param name="state">The systems desired switch login work state.</param>
        /// <param name="mode">The system's desired switch login mode.</param>
        protected virtual void Connect(SwitchUserWorkState state, SwitchUserMode mode)
        {
            // Runs on the caller's thread. Only the wait for initialization happens here; the
            // network work is queued below.
            Log.LogOkLowLevel(logId, string.Format("Connect: SwitchUserWorkState = {0}, SwitchUserMode = {1}", state, mode), null);

            // Blocks the caller and polls every 100 ms until the controller reports all
            // initialized, so that login never starts before the rest of the system is ready.
            while (!controller.AllInitialized)
                Thread.Sleep(100);

            // Queues the connect work on the thread pool so the caller is not held during the
            // network round trips and message boxes. The Tag carries state and mode to
            // _BeginConnect as a0 and a1.
            ThreadPool.QueueUserWorkItem(BeginConnect, new Tag<SwitchUserWorkState, SwitchUserMode>(state, mode));
        }

        /// <summary>
        /// Synchronizes the connect request once we can obtain the lock on critical code.
        /// </summary>
        /// <param name="state">A tag holding the system's desired switch login work state and mode.</param>
        protected virtual void BeginConnect(object state)
        {
            // Thread-pool entry point. The catch matters because an unhandled exception on a
            // thread-pool thread terminates the process.
            try
            {
                _BeginConnect(state);
            }
            catch (Exception e)
            {
                Log.LogExceptionMiddleLevel(logId, "BeginConnect", e, null);
            }
        }

        protected virtual void _BeginConnect(object oState)
        {
            Log.LogOkLowLevel(logId, string.Format("_BeginConnect, state = {0}", oState.ToString()), null);
            // Resets the close reason before the attempt, because Close sets it to Client. Without
            // the reset, a close during this attempt would still be labelled with the earlier
            // value.
            switchcloseaction = CloseAction.Unknown;

            try
            {
                Log.LogOkLowLevel(logId, "_beginConnect enter", null);

                // When Enter returns false the attempt is skipped and only logged. When it returns
                // true, the using block disposes the guard on every exit path, including each
                // early return below.
                if (_beginconnectsmc.Enter())
                {
                    using (_beginconnectsmc)
                    {
                        // Returns silently if a user is already logged in or the license limit was
                        // hit earlier. maxLicenceReached is only set in the license branch below
                        // and is never cleared in this file, so once it is set every later attempt
                        // stops here.
                        if (!OwnUser.IsEmpty || maxLicenceReached)
                        {
                            Log.LogOkLowLevel(logId, string.Format("_BeginConnect, OwnUser: {0}, maxLicenceReached: {1}", OwnUser.DisplayName, maxLicenceReached), null);
                            return;
                        }

                        // At least one of the five extension or address settings must be
                        // non-empty. Otherwise a message is shown and failure is raised, without
                        // calling Close, because no connection has been made yet.
                        if (   string.IsNullOrEmpty(Config.Extension) 
                            && string.IsNullOrEmpty(Config.BroadworksExtension)
                            && string.IsNullOrEmpty(Config.LyncChatExtension)
                            && string.IsNullOrEmpty(Config.LyncVoiceExtension)
                            && string.IsNullOrEmpty(Config.XmppAddress))
                        {
                            MdiMessageBox.Show(m_langconfig.LoginDisabledNoValidExtension + " (" + OwnUser.DisplayName + ")",
                               m_langconfig.Connecting, 2);
                            OnLoginFailed(EventArgs.Empty);
                            return;
                        }

                        ((EventSynchronizer)synchcall_connect).Reset();
                        ((EventSynchronizer)synchcall_getchannels).Reset();
                        ((EventSynchronizer)synchcall_getusers).Reset();
                        ((EventSynchronizer)synchcall_login).Reset();
                        ((EventSynchronizer)synchcall_sendlogincancelledmsg).Reset();
                        ((EventSynchronizer)synchcall_sendlogoutmsg).Reset();

                        // The six synchronizers are reset just above so that results or timeout
                        // flags left from a previous attempt cannot satisfy the calls made in this
                        // one.
                        bool okstatus = true;
                        StateMachine.SynchConnect.SynchConnectArgs con_results = synchcall_connect.Call(out okstatus, "AmiProxy (Zap)");

                        // Connected and ok continues. Connected but not ok is reported as a
                        // timeout. Not connected shows FailedReason and also raises
                        // OnClientActionInfo. Both failure branches call Close(true) to tear down
                        // any partial connection and then raise OnLoginFailed.
                        if (!con_results.IsConnected || !okstatus)
                        {
                            if (!okstatus && con_results.IsConnected)
                            {
                                string msg = string.Format("{0} ({1}, {2})", m_langconfig.ConnectFailed, OwnUser.DisplayName, m_langconfig.ConnectTimeout);
                                Log.LogWarningLowLevel(logId, string.Format("Zap connection request timed out! Showing message: {0}", msg), null);
                                MdiMessageBox.Show(msg, m_langconfig.Connecting, 2);
                            }
                            else
                            {
                                string msg = string.Format("{0} ({1}, {2})", m_langconfig.ConnectFailed, OwnUser.DisplayName, con_results.FailedReason);
                                Log.LogWarningLowLevel(logId, string.Format("ConnectFailed. Showing message: {0}", msg), null);
                                OnClientActionInfo(ClientInfoEventArgs.Format("{0} ({1})", m_langconfig.ConnectFailed, con_results.FailedReason));
                                MdiMessageBox.Show(msg, m_langconfig.Connecting, 2);
                            }
                            Close(true);
                            OnLoginFailed(EventArgs.Empty);
                            return;
                        }

                        Log.LogOkLowLevel(logId, "User already logged in elsewhere ?", null);
                        // Check if user already is logged in.
                        UsersEventArgs users = synchcall_getusers.Call(out okstatus, "User");
                        if (users != null && okstatus)
                        {
                            try
                            {
                                foreach (ZapUser zuser in users.Users)
                                {
                                    // Uses string.Equals, so the username match is ordinal and
                                    // case-sensitive. Every matching entry in the list is
                                    // examined, not only the first.
                                    if (m_config.UserName.Equals(zuser.Username))
                                    {
                                        Log.LogOkLowLevel(logId, string.Format("User already logged in, ZapUserId = {0}, IP = {1}", zuser.ZapUserID, zuser.IP), null);

                                        // An entry counts as another session only when both its
                                        // ZapUserID and its IP differ from those recorded at this
                                        // instance's last successful login. An entry that matches
                                        // either value is treated as this client's own earlier
                                        // session and is skipped.
                                        if (zuser.ZapUserID != lastzapuserid && zuser.IP != lastIP)
                                        {
                                            Log.LogOkLowLevel(logId, "User is logged in elsewhere!", null);
                                            CancelEventArgs e = new CancelEventArgs();
                                            e.HelpString = zuser.ClientType.ToString();
                                            // Handlers decide whether to take over; HelpString
                                            // carries the other session's client type. If a
                                            // handler sets Cancel, this login is abandoned.
                                            OnAbortMultiLogin(e);
                                            if (e.Cancel)
                                            {
                                                // Tells the other session that this login was
                                                // cancelled, then tears down this connection and
                                                // reports failure.
                                                synchcall_sendlogincancelledmsg.Call(zuser, "login cancelled: " + zuser.Username);

                                                Close(true);
                                                OnLoginFailed(EventArgs.Empty);
                                                return;
                                            }

                                            // Otherwise the other session is asked to log out.
                                            // TimedOut on the synchronizer afterwards shows
                                            // whether a reply arrived in time. On timeout the user
                                            // is told and the attempt ends.
                                            synchcall_sendlogoutmsg.Call(zuser, "logout: " + zuser.Username);
                                            Log.LogOkLowLevel(logId, "Sending multilogout message to other client (" + zuser.Username + ", " + zuser.ZapUserID + ")", null);

                                            if (((EventSynchronizer)synchcall_sendlogoutmsg).TimedOut)
                                            {

                                                Log.LogOkLowLevel(logId, "Logout timed out from other client, closing", null);
                                                
                                                MdiMessageBox.Show(string.Format("{0} ({1})", m_langconfig.MultiLogoutTimedOut, zuser.Username), m_langconfig.Connecting, 2);
                                                
                                                Close(true); OnLoginFailed(EventArgs.Empty);

                                                return;
                                            }
                                            // After a successful takeover the loop goes on, so any
                                            // further matching entries get the same treatment.
                                            Log.LogOkLowLevel(logId, "Logout received from other client, continuing", null);
                                        }


                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception during the multi-login check is only logged. Login
                                // then continues as if the check had passed.
                                Log.LogExceptionLowLevel(logId, "_BeginConnect", ex, null);
                            }
                        }

                        Log.LogOkLowLevel(logId, "Connecting", null);
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0}", m_langconfig.Connecting));
                        LogOwn(OwnUser.ZapUser.Username, "Connected", con_results.ServerVersion, "OK");
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0}", m_langconfig.Connected));

                        // Raised after the connection succeeded and before the login request is
                        // sent.
                        OnBeforeLogin();

                        // Inactive and Request are the defaults. They stay in effect when the tag
                        // is missing or of another type, and for any enum value the switches do
                        // not list. Example: a tag of (Standby, Notify) yields
                        // UserWorkState.Standby and UserMode.Notify.
                        var workstate = UserWorkState.Inactive;
                        var usermode = UserMode.Request;
                        var workstatetag = oState as Tag<SwitchUserWorkState, SwitchUserMode>;
                        if (workstatetag != null)
                        {
                            switch (workstatetag.a0)
                            {
                                case SwitchUserWorkState.Active: workstate = UserWorkState.Active; break;
                                case SwitchUserWorkState.InactiveQC: workstate = UserWorkState.InactiveQC; break;
                                case SwitchUserWorkState.Inactive: workstate = UserWorkState.Inactive; break;
                                case SwitchUserWorkState.Standby: workstate = UserWorkState.Standby; break;
                            }

                            switch (workstatetag.a1)
                            {
                                case SwitchUserMode.Request: break;
                                case SwitchUserMode.Notify: usermode = UserMode.Notify; break;
                            }
                        }

                        // RequestModeDisabled forces Notify whatever mode was requested.
                        if (RequestModeDisabled)
                        {
                            usermode = UserMode.Notify;
                        }

                        Log.LogOkLowLevel(logId, string.Format("_BeginConnect, zap state = {0}, usermode = {1}", workstate, usermode), null);

                        // Uses the nonce from the connect result; the work state's reason comes
                        // from SwitchUserConnectionStateSetter.StateChangedReason.
                        StateMachine.SynchLogin.SynchLoginArgs login_results = synchcall_login.Call(con_results.LoginNonce, usermode, new WorkState(workstate, SwitchUserConnectionStateSetter.StateChangedReason), "loginresult");

                        // A null result shows a generic message. A non-null result that is not
                        // logged in shows the server's reason.
                        if (login_results == null || !login_results.IsLoggedIn)
                        {
                            if (login_results != null)
                            {
                                Log.LogWarningLowLevel(logId, "LoginFailed: " + login_results.FailedArgs.Reason, null);

                                // Shows a special error-message in situations when there is no more client licenses left.
                                if (login_results.FailedArgs.Reason.ToLower().StartsWith("license limit"))
                                {
                                    // ToLower makes the prefix test case-insensitive, so "License
                                    // limit reached" matches too. The flag blocks later connects.
                                    // After this message the application is asked to terminate;
                                    // unlike the others, this message box is called without the
                                    // third argument.
                                    maxLicenceReached = true;
                                    Close(true); OnLoginFailed(EventArgs.Empty);

                                    DialogResult dlgresult = MdiMessageBox.Show(string.Format("{0}, Reason: {1}. {2}.", m_langconfig.LoginFailed, login_results.FailedArgs.Reason, m_langconfig.TerminateApplication), m_langconfig.Connecting);
                                    OnTerminateApplication(EventArgs.Empty);
                                    return;
                                }

                                MdiMessageBox.Show(string.Format("{0}, Reason: {1}", m_langconfig.LoginFailed, login_results.FailedArgs.Reason), m_langconfig.Connecting, 2);
                            }
                            else
                            {
                                MdiMessageBox.Show(string.Format("{0}", m_langconfig.LoginFailed), m_langconfig.Connecting, 2);
                                Log.LogWarningLowLevel(logId, "LoginFailed: (No result)", null);
                            }

                            Close(true); OnLoginFailed(EventArgs.Empty);
                            return;
                        }

                        LogOwn(OwnUser.ZapUser.Username, "LoggedIn", login_results.LoggedInArgs.Local.Username);
                        // Set before the subscription step below, because QueueSubscribeMediator
                        // drops every subscription while ConnectedToServer is false.
                        ConnectedToServer = true; // to make sure login information also passes.
                        // Recorded for the multi-login check on the next connect, where matching
                        // either value marks a listed session as this client's own.
                        lastzapuserid = login_results.LoggedInArgs.Local.ZapUserID;
                        lastIP = login_results.LoggedInArgs.Local.IP;

                        var users_switch = new List<SwitchUser>();
                        // Each logged-in user is wrapped in SwitchUserCreateEventArgs and raised
                        // through OnZapUserLoggedIn before ToSwitchUser converts it. The own user
                        // is added first, then the other users in server order.
                        var _user_event = new SwitchUserCreateEventArgs(login_results.LoggedInArgs.Local, this);
                        OnZapUserLoggedIn(_user_event);

                        var ownswitchuser = _user_event.ToSwitchUser();
                        users_switch.Add(ownswitchuser);
                        foreach (var temp in login_results.LoggedInArgs.UsersLoggedIn)
                        {
                            _user_event = new SwitchUserCreateEventArgs(temp, this);
                            OnZapUserLoggedIn(_user_event);
                            users_switch.Add(_user_event.ToSwitchUser());


                        }

                        // OwnUser is assigned only after the full list is built. The early-return
                        // check at the top of _BeginConnect tests OwnUser.IsEmpty.
                        OwnUser = ownswitchuser;
                        SetSwitchUsers(users_switch);
                        _switchusersreceived = true;

                        // These handlers are attached only after the initial user list has been
                        // set with SetSwitchUsers.
                        OwnUser.BeforeSwitchChannel += OwnUser_BeforeSwitchChannel;
                        m_client.OnUserLoggedIn += m_client_OnUserLoggedIn;
                        m_client.OnUserLoggedOut += m_client_OnUserLoggedOut;
                        OnLoggedIn(EventArgs.Empty);
                          
                        OnClientActionInfo(ClientInfoEventArgs.Format("{0} ({1})", m_langconfig.LoggedIn, ownswitchuser));

                        var switchchannels = new List<String>();
                        // Starting to wait for query for current channels
                        okstatus = true;
                        // okstatus is reset first because the earlier calls reused the same
                        // variable.
                        var channels = synchcall_getchannels.Call(out okstatus, "Channels");
                        if (channels != null && okstatus)
                        {
                            LogOwn(OwnUser.ZapUser.Username, "OnChannels", channels.Count);
                            List<string> ownchannels = new List<string>();

                            List<SwitchChannel> switchchannels_switch = new List<SwitchChannel>();
                            foreach (Channel channel in channels.Channels)
                            {
                                var sch = new SwitchChannel(channel, this);
                                switchchannels_switch.Add(sch);
                                // Every channel's ZyTag is collected for GetChannelDetail, not
                                // only the own user's channels.
                                switchchannels.Add(channel.ZyTag);

                                // For own channels, an incoming call or conference becomes the
                                // first offered channel. An e-mail channel with an entry in
                                // m_mail_accept_map is accepted with MailAccept. A social channel
                                // with an entry in m_social_accept_map is accepted with
                                // CallAccept. Outgoing call channels fall through and match none
                                // of the branches.
                                if (channel.ZapUsername.Equals(ownswitchuser.ZapUser.Username))
                                {
                                    ownchannels.Add(channel.ZyTag);
                                    if ((channel.ChannelType == ChannelType.Call || channel.ChannelType == ChannelType.ConferenceRoom) && !channel.IsOutgoing)
                                    {
                                        OwnUser.SetFirstOfferedChannel(sch);
                                    }
                                    else if (channel.ChannelType == ChannelType.EMail && m_mail_accept_map.ContainsKey(channel.ZyTag))
                                    {
                                        m_client.MailAccept(channel.ZyTag);
                                    }
                                    else if (channel.ChannelType == ChannelType.Social && m_social_accept_map.ContainsKey(channel.ZyTag))
                                    {
                                        m_client.CallAccept(channel.ZyTag);
                                    }
                                }
                            }
                            SetSwitchChannels(switchchannels_switch);
                            _switchchannelsreceived = true;

                            // SetOwner is sent only when at least one channel belongs to the own
                            // user.
                            if (ownchannels.Count > 0)
                            {
                                int errcode = m_client.SetOwner(ownchannels);
                                Log.LogOkLowLevel(logId, string.Format("Switch Login SetOwner ({0})", errcode), null);
                            }


                        }
                        else
                        {
                            // When the channel list fails, switchchannels stays empty, so the
                            // GetChannelDetail call below receives an empty list.
                            LogOwnWarning(OwnUser.ZapUser.Username, "OnChannels returned null", synchcall_getchannels.ResultCode);
                        }

                        // These three requests are sent without waiting for their answers; the
                        // results arrive through the client's events.
                        m_client.GetQueues();
                        m_client.GetChannelDetail(switchchannels);
                        m_client.GetLinks();
                        // Subscribes according to configuration. This works only because
                        // ConnectedToServer was already set to true above.
                        UpdateQueueSubscriptions();

                        Log.LogOkLowLevel(logId, "ReasonCode channel set to null, connection to switch server.", null);
                        ownswitchuser.ReasonCodeChannel = null;
                        _Hascallrecording = false;

                        // Raised last, after the user list, the channel list and the subscription
                        // requests are all in place.
                        OnLoginCompleted(EventArgs.Empty);

                    }
                }
                else
                    Log.LogOkLowLevel(logId, "_BeginConnect skipped", null);
            }
            catch (Exception ex)
            {
                // Any exception on the connect path shows the login-failed message with the
                // exception text, forces a close and raises OnLoginFailed.
                Log.LogExceptionMiddleLevel(logId, "BeginConnect", ex, null);
                MdiMessageBox.Show(string.Format("{0} ({1})", m_langconfig.LoginFailed, ex.Message), m_langconfig.Connecting, 2);
                Close(true); OnLoginFailed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unsubscribes from all queues the own user is subscribed to.
        /// </summary>
        private void UnsubscribeAll()
        {
            // Collects the names of all current subscriptions. The mediator then drops any name
            // that is already pending.
            ISwitchQueueUserClientSubscription[] queues = OwnUser.SubscribedQueues;
            List<string> unsubscriptions = new List<string>();
            for (int i = 0; i < queues.Length; i++)
            {
                unsubscriptions.Add(queues[i].SwitchQueue.QueueName);
            }

            QueueUnsubscribeMediator(unsubscriptions);
        }

        /// <summary>
        /// Updates the queue list with new subscriptions.
        /// </summary>
        private void UpdateQueueSubscriptions()
        {
            // Copies the list so that OnBeforeSubscribe handlers can add or remove entries without
            // changing Config.SubscribedQueues. The entries themselves are shared.
            var users = new List<ISwitchQueueUserConfigSubscription>(Config.SubscribedQueues);
            OnBeforeSubscribe(users);
            var subscriptions = new List<Zap.QueueSubscription>();
            List<string> unsubscriptions = new List<string>();
            foreach (var user in users)
            {
                // Non-chat queues are always subscribed. Chat queues are subscribed only while the
                // own chat state is Enabled and are otherwise unsubscribed. Example: a chat queue
                // with chat disabled lands in unsubscriptions.
                if (user.QueueType != SwitchQueueType.Chat)
                {
                    subscriptions.Add(new QueueSubscription(user.QueueName, Transform(user.SubscriptionRole), user.Skill));
                }
                else if (user.QueueType == SwitchQueueType.Chat && OwnUser.ChatState == SwitchChatState.Enabled)
                {
                    subscriptions.Add(new QueueSubscription(user.QueueName, Transform(user.SubscriptionRole), user.Skill));
                }
                else
                {
                    unsubscriptions.Add(user.QueueName);
                }
            }
            // Unsubscribes are sent before subscribes. The subscribe mediator sends nothing when
            // the subscription list is empty or ConnectedToServer is false.
            QueueUnsubscribeMediator(unsubscriptions);
            QueueSubscribeMediator(subscriptions);
        }

        /// <summary>
        /// Updates the queue list from a queue required change.
        /// </summary>
        public void UpdateFromQueueChange()
        {
            // Unlike UpdateQueueSubscriptions, this compares only queue names against the current
            // subscriptions. It ignores chat state, and a queue whose role changed is neither
            // dropped nor re-subscribed.
            List<ISwitchQueueUserConfigSubscription> userqueues = new List<ISwitchQueueUserConfigSubscription>(Config.SubscribedQueues);
            OnBeforeSubscribe(userqueues);
            ISwitchQueueUserClientSubscription[] ownqueues = OwnUser.SubscribedQueues;
            List<string> unsubscriptions = new List<string>();
            List<Zap.QueueSubscription> subscriptions = new List<Zap.QueueSubscription>();

            // Check for queues to goto unsubscribe from
            for (int i = 0; i < ownqueues.Length; i++)
            {
                string queuename = ownqueues[i].SwitchQueue.QueueName;
                // Linear search: j reaches c only when no configured queue has this name, so the
                // queue is unsubscribed.
                int j = 0; int c = userqueues.Count; for (j = 0; j < c; j++) { if (userqueues[j].QueueName == queuename) break; }
                if (j == c) { unsubscriptions.Add(queuename); }
            }
            if (unsubscriptions.Count > 0)
            {
                QueueUnsubscribeMediator(unsubscriptions);
            }

            // Check for queues to goto subscribe to
            for (int i = 0; i < userqueues.Count; i++)
            {
                // Same search in the other direction: a configured queue not among the current
                // subscriptions is subscribed with its configured role and skill.
                int j = 0; int c = ownqueues.Length; for (j = 0; j < ownqueues.Length; j++) { string name = ownqueues[j].SwitchQueue.QueueName; if (userqueues[i].QueueName == name) break; }
                if (j == c)
                {
                    subscriptions.Add(new Zap.QueueSubscription(userqueues[i].QueueName, Transform(userqueues[i].SubscriptionRole), userqueues[i].Skill));
                }
            }
            if (subscriptions.Count > 0)
            {
                QueueSubscribeMediator(subscriptions);
            }
        }

        protected virtual void QueueSubscribeMediator(Zap.QueueSubscription subscription)
        {
            // Wraps a single subscription so that all filtering happens in the collection
            // overload.
            QueueSubscribeMediator(new QueueSubscription[] { subscription });
        }
        protected virtual void QueueSubscribeMediator(IEnumerable<Zap.QueueSubscription> subscriptioncollection)
        {
            // Copied into a list because entries are removed while it is being filtered.
            List<Zap.QueueSubscription> subscriptions = new List<QueueSubscription>(subscriptioncollection);

            // While disconnected nothing is sent or marked pending; only the count is logged.
            if (ConnectedToServer)
            {
                if (subscriptions.Count == 0)
                    return;

                Dictionary<string, ISwitchQueueUserClientSubscription> currentsubs = new Dictionary<string, ISwitchQueueUserClientSubscription>();
                ISwitchQueueUserClientSubscription[] curqueues = OwnUser.SubscribedQueues;
                foreach (ISwitchQueueUserClientSubscription queue in curqueues)
                {
                    // Dictionary.Add throws if two current subscriptions share a queue name.
                    currentsubs.Add(queue.SwitchQueue.QueueName, queue);
                }

                // if it takes more than 20ms to create a subscription push request
                // then clear the pending subscribtions list.
                using (ZyLock.Lock(_pendingqueuesubscriptions, "pendingqueuesubscriptions"))
                {
                    // The pending set is discarded once more than 20 ms have passed since the last
                    // addition, so it blocks a resend only inside that window. Example: the same
                    // queue requested twice 5 ms apart is sent once; 30 ms apart, it is sent
                    // twice.
                    if ((DateTime.UtcNow - _pendingqueuesubscriptionsUpdated).TotalMilliseconds > 20)
                    {
                        _pendingqueuesubscriptions.Clear();
                        _pendingqueuesubscriptionsUpdated = DateTime.UtcNow;
                    }

                    for (int i = 0; i < subscriptions.Count; i++)
                    {
                        ISwitchQueueUserClientSubscription qu;
                        // An existing subscription is dropped from the request only when its role
                        // equals the requested type. A role change is kept and sent, but it is not
                        // recorded as pending.
                        if (currentsubs.TryGetValue(subscriptions[i].Queuename, out qu))
                        {
                            bool add = true;
                            switch (qu.SubscriptionRole)
                            {
                                case QueueSubscriptionRole.Backup: if (subscriptions[i].Type == SubscriptionType.Backup) { add = false; } break;
                                case QueueSubscriptionRole.Primary: if (subscriptions[i].Type == SubscriptionType.Primary) { add = false; } break;
                                case QueueSubscriptionRole.Secondary: if (subscriptions[i].Type == SubscriptionType.Secondary) { add = false; } break;
                            }
                            if (!add)
                            {
                                // i-- keeps the index on the element that moved into the removed
                                // slot.
                                subscriptions.RemoveAt(i--);
                            }
                        }
                        else if (_pendingqueuesubscriptions.Contains(subscriptions[i].Queuename))
                        {
                            subscriptions.RemoveAt(i--);
                        }
                        else
                        {
                            // New queues are marked pending and refresh the timestamp, which
                            // extends the 20 ms window.
                            _pendingqueuesubscriptions.Add(subscriptions[i].Queuename);
                            _pendingqueuesubscriptionsUpdated = DateTime.UtcNow;
                        }
                    }

                    if (subscriptions.Count > 0)
                    {
                        // Sent while the lock is held, so a concurrent call cannot send the same
                        // queue in between.
                        m_client.Subscribe(subscriptions);
                    }
                }

            }
            else
                Log.LogWarningLowLevel(logId, string.Format("Skipping {0} subscriptions since connection to QueueManager isn't present", subscriptions.Count), null);
        }

        protected virtual void QueueUnsubscribeMediator(string unsubscription)
        {
            QueueUnsubscribeMediator(new string[] { unsubscription });
        }
        /// <summary>
        /// Unlike subscribe, there is no ConnectedToServer check here. Names not currently
        /// subscribed, or already pending, are dropped.
        /// </summary>
        protected virtual void QueueUnsubscribeMediator(IEnumerable<string> unsubscriptioncollection)
        {
            List<string> unsubscriptions = new List<string>(unsubscriptioncollection);
            HashSet<string> curqueues = new HashSet<string>();
            ISwitchQueueUserClientSubscription[] queues = OwnUser.SubscribedQueues;
            foreach (ISwitchQueueUserClientSubscription que in queues)
            {
                curqueues.Add(que.SwitchQueue.QueueName);
            }
            using (ZyLock.Lock(_pendingqueueunsubscriptions, "pendingqueueunsubscriptions"))
            {
                for (int i = 0; i < unsubscriptions.Count; i++)
                {
                    // _pendingqueueunsubscriptions has no time window and is not cleared in this
                    // method, so a name stays blocked until something else removes it.
                    if (!curqueues.Contains(unsubscriptions[i]) || _pendingqueueunsubscriptions.Contains(unsubscriptions[i]))
                    {
                        unsubscriptions.RemoveAt(i--);
                    }
                    else
                        _pendingqueueunsubscriptions.Add(unsubscriptions[i]);
                }
                if (unsubscriptions.Count > 0)
                {
                    m_client.Unsubscribe(unsubscriptions);
                }
            }
        }

        /// <summary>
        /// Logs out from the SwitchServer.
        /// </summary>
        protected virtual bool Close()
        {
            return Close(false);
        }

        /// <summary>
        /// Logs out from the SwitchServer.
        /// </summary>
        protected virtual bool Close(bool force)
        {
            // With force set, OnBeforeClose is skipped and handlers cannot veto. Every failure
            // path in _BeginConnect closes with force.
            CancelEventArgs e5 = new CancelEventArgs();
            if (!force) { OnBeforeClose(e5); }
            if (!e5.Cancel)
            {
                try
                {
                    OnClosing();
                    // Marks the close as client-initiated. _BeginConnect resets this to Unknown at
                    // the start of the next attempt.
                    switchcloseaction = CloseAction.Client;
                    var result = m_client.Close();

                    Log.LogOkLowLevel(logId, string.Format("Close ({0})", result), null);


                    ConnectedToServer = false;

                    // Waits up to 5 seconds, checking every 200 ms, and leaves as soon as
                    // ConnectedToServer reads false.
                    DateTime timeout_start = DateTime.Now;
                    TimeSpan timeout_length = new TimeSpan(0, 0, 5);

                    while (DateTime.Now - timeout_start < timeout_length)
                    {
                        if (!ConnectedToServer)
                            break;

                        Thread.Sleep(200);
                    }
                    // ClearAll and OnLoggedOut run whether the wait ended early or ran out.
                    ClearAll();

                    OnLoggedOut();

                }
                catch (Exception ex)
                {
                    // A failure during close is only logged, and the method still returns true.
                    Log.LogExceptionLowLevel(logId, "Close: Failed", ex, null);
                }
                return true;
            }
            else
            {
                // On a veto, listeners receive an update for the own user and the caller gets
                // false; the connection stays open.
                StateMachine.TaskDispatcher.OnSwitchUserUpdated(this, new SwitchUserEventArgs(this.OwnUser));
                return false;
            }
        }

        protected virtual void Pong()
        {
            m_client.Pong();
        }
        #endregion
        #region Protected
        /// <summary>
        /// Returns the lowercase hex MD5 of the UTF-8 bytes: 16 hash bytes give 32 characters, two
        /// per byte. A null Value throws from Encoding.GetBytes.
        /// </summary>
        protected virtual string CreateMD5Hash(string Value)
        {
            MD5CryptoServiceProvider MD5Computer;
            MD5Computer = new MD5CryptoServiceProvider();
            byte[] ValueBytes = Encoding.UTF8.GetBytes(Value);
            ValueBytes = MD5Computer.ComputeHash(ValueBytes);
            //convert to hex string
            var hexaHash = new StringBuilder();
            foreach (var v in ValueBytes)
            {
                hexaHash.Append(v.ToString("x2").ToLower());
            }
            return hexaHash.ToString();
        }
        #endregion
        #endregion


    }
}
