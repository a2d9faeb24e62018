/*
 * Connects the agent to an XMPP chat server once the call state machine reports a login, and shows
 * the chat link as a connection in the status display. Init gathers credentials from the switch
 * configuration and Base64-decodes the stored password. It then lets later settings override
 * username, password and resource, and builds the ChatUserProxy that becomes the component's data.
 * When the queue handler address or the credentials are missing, it returns an empty proxy and
 * subscribes to nothing. Otherwise a login registers IConnnectionWrapper with ConnectionStatus and
 * logs in; an authorization failure clears the chat capability and deregisters it; application
 * close disconnects.
 */
using System;
using System.Threading;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Common.Chat.Interface;
using Brivevan.Cs.Lib.Configuration;
using StateMachine;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Produces the ChatUserProxy as its data and supplies that proxy's status texts through
    /// ChatUserProxy.ILanguage.
    /// </summary>
    class cXMPPChatHandler : FeatureComponent<ChatUserProxy>, ChatUserProxy.ILanguage
    {
        /// <summary>
        /// Log source for this class; the wrapper below logs under its own source name.
        /// </summary>
        private const string logId = "xmppChatHandler";
        private LanguageConfig lang;

        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Credentials start from SwitchConfig in Init and may be overwritten there; the final
        /// values are reused for every Login after a state machine login.
        /// </summary>
        private string username;
        private string password;
        private string resource;
        /// <summary>
        /// Created only when Init runs to the end; it stays null on both early exits.
        /// </summary>
        private IConnnectionWrapper iConnnectionWrapper;

        /// <summary>
        /// ConnectionStatus is not read in Init but fetched later, on login and on authorization
        /// failure, so it must still be required here.
        /// </summary>
        public cXMPPChatHandler()
        : base(FeatureLicense.Switch)
        {
            this.RequireFeatureComponent<ConnectionStatus, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cConnectionStatus>();
            this.RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            this.RequirePreComponent<Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            this.RequireBackendComponent<ConfReader, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfReader>();
            this.RequireFeatureComponent<IniSettings, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cIniSettings>();
            this.RequireBackendComponent<UserBaseProvider, Brivevan.Cs.App.Zydesk.Features.User.Components.cUserBaseProvider>();
            this.RequireFeatureComponent<SwitchConfig, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cSwitchConfig>();
            this.RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
            this.RequireFeatureComponent<StateMachine.StateMachine, Brivevan.Cs.Plugins.Switch.Components.cNewStateMachine>();
            this.RequireSetupComponent<SQLPhoneSettings, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cSQLPhoneSettings>();
        }
        protected override void Init(out ChatUserProxy data)
        {
            lang = this.GetArgument<LanguageConfig>();
            SwitchConfig switchIni = this.GetArgument<SwitchConfig>();
            newStateMachine = this.GetArgument<StateMachine.StateMachine>();
            username = switchIni.IConfig.XmppExtension;
            password = switchIni.IConfig.XmppPassword;
            UserBaseProvider userBaseProvider = this.GetArgument<UserBaseProvider>();
            // The own user's display name becomes the default XMPP resource.
            UserBase userBase = userBaseProvider.OwnUser;

            ConfReader confReader = this.GetArgument<ConfReader>();
            string xmppUserHandlerConfig = Brivevan.Cs.App.Zydesk.Extension.GetXmppQueueHandlerConfig(confReader)[XmppQueueHandler.serviceAddress];
            // Without a queue handler address no connection is tried. The proxy gets an empty
            // host, port 0 and empty credentials, and no events are subscribed, so later logins
            // never reach the chat server.
            if (string.IsNullOrEmpty(xmppUserHandlerConfig)) // Couldnt get address, stop
            {
                Log.LogOkLowLevel(logId, "No XMPP queue handler configured, not connecting to XMPP chat server");
                data = new ChatUserProxy("", 0, this, "", "", "");
                return;
            }

            /* //Entcodierung des Passwortes
             */
            if (!string.IsNullOrEmpty(password) && this.DecodePassword(ref password))
            {
                Log.LogOkLowLevel(logId, "Password read from database");
            }
            else
            {
                // Also reached when the password is empty, not only when decoding fails; after a
                // failed decode the password keeps its undecoded value.
                Log.LogWarningLowLevel(logId, "Error decoding password!");
            }
            resource = userBase.DisplayName;
            /* //Lesen der Daten aus der .ini Datei.
                 * Wenn ein Eintrag unter dem Menüpunkt XMPP vorhanden ist, überschreibt er die bereits vorhandenen Einstellunge der Datenbank.
                 */
            IniSettings iniData = this.GetArgument<IniSettings>();
            // SwitchConfig.XmppAddress replaces the username taken from XmppExtension.
            if (!string.IsNullOrEmpty(switchIni.XmppAddress))
            {
                username = switchIni.XmppAddress;
                Log.LogOkLowLevel(logId, "Username overwritten by ini file: " + username);
            }
            // An ini password is used as written: decoding ran earlier, so it is not
            // Base64-decoded.
            if (!string.IsNullOrEmpty(iniData.XmppPassword))
            {
                password = iniData.XmppPassword;
                Log.LogOkLowLevel(logId, "Password overwritten by ini file");
            }
            if (!string.IsNullOrEmpty(iniData.XmppResource))
            {
                resource = iniData.XmppResource;
                Log.LogOkLowLevel(logId, "Resource overwritten by ini file: " + resource);
            }
            // Both username and password must be non-empty after the overrides; an empty resource
            // does not stop the connection.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                Log.LogWarningLowLevel(logId, "No credentials defined for resource = " + resource + ". Quiting XMPP chat");
                data = new ChatUserProxy("", 0, this, "", "", "");
                return;
            }
            else
            {
                Log.LogOkLowLevel(logId, "Credentials defined for resource = " + resource + ", username = " + username + ". Connecting XMPP chat");
            }
      

            Controller controller = this.GetArgument<Controller>();
            // Event subscriptions happen only on this full path, after the address and credential
            // checks.
            controller.ApplicationClose += new EventHandler(cXMPPChatHandler_ApplicationClose);
            ConfSection<XmppUserProxy> confSectionXmpp = Brivevan.Cs.App.Zydesk.Extension.GetXmppUserHandlerConfig(confReader);          
            // Logging in to the chat server waits for the state machine's IsLoggedIn change rather
            // than happening in Init.
            newStateMachine.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NewStateMachine_PropertyChanged);
            // Host and client port come from the XmppUserProxy section, not from the queue handler
            // address checked above.
            data = new ChatUserProxy(confSectionXmpp[XmppUserProxy.serviceAddress], confSectionXmpp.AsInt[XmppUserProxy.clientPort], this, username, password, resource);
            // The wrapper subscribes to the proxy's state changes and keeps the state machine so
            // it can toggle the chat capability.
            iConnnectionWrapper = new IConnnectionWrapper(data, newStateMachine);
		}

        /// <summary>
        /// Acts only when IsLoggedIn changes to true; changes to false are ignored here.
        /// </summary>
        private void NewStateMachine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsLoggedIn"))
            {
                if (newStateMachine.IsLoggedIn)
                {
                    // Removing before adding keeps exactly one AuthorizationFailed subscription,
                    // however many times the agent logs in.
                    TData.AuthorizationFailed -= data_AuthorizationFailed;
                    TData.AuthorizationFailed += data_AuthorizationFailed;
                    //connect to chat server
                   
                    if (TData.IsValid)
                    {
                        // Registration comes before Login, and an authorization failure later
                        // deregisters this same wrapper instance.
                        ConnectionStatus connectionStatus = this.GetArgument<ConnectionStatus>();
                        Log.LogOkLowLevel(logId, "NewStateMachine_PropertyChanged. RegisterConnection.");
                        connectionStatus.RegisterConnection(iConnnectionWrapper);
                        TData.Login(username, password, resource);
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, "NewStateMachine_PropertyChanged. Data not valid, not logging in.");
                    }
                }
            }
        }
        /// <summary>
        /// Withdraws chat capability from the state machine; an exception is logged and swallowed
        /// so the caller carries on.
        /// </summary>
        private void QuitXMPPChat()
        {
            try
            {
                newStateMachine.SetXmppChatCapability(false);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "QuitXMPPChat", ex);
            }
        }
        /// <summary>
        /// On rejected credentials the capability is cleared and the wrapper is deregistered; the
        /// next login registers it again.
        /// </summary>
        private void data_AuthorizationFailed(object sender, EventArgs e)
        {
            Log.LogWarningLowLevel(logId, "data_AuthorizationFailed. Quit and deregister XMPP.");
            QuitXMPPChat();
            ConnectionStatus connectionStatus = this.GetArgument<ConnectionStatus>();
            connectionStatus.DeregisterConnection(iConnnectionWrapper);
        }

        /// <summary>
        /// Replaces password with the UTF-8 text of its Base64 form and returns true. Input that is
        /// not valid Base64 is logged, left unchanged and yields false.
        /// </summary>
        private bool DecodePassword(ref string password)
            {
                try
                {
                    byte[] utf8Converter;

                    utf8Converter = Convert.FromBase64String(password);
                    password = System.Text.Encoding.UTF8.GetString(utf8Converter);

                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Cannot read XMPP password", ex);
                    return false;

                }
                return true;
            }

            /// <summary>
            /// Disconnects on the closing thread, and only when a proxy exists and reports itself
            /// connected.
            /// </summary>
            private void cXMPPChatHandler_ApplicationClose(object sender, EventArgs e)
            {
                if (this.TData != null)
                    if (TData.Connected)
                    {
                        this.TData.Disconnect();
                    }

            }

            /// <summary>
            /// Status texts for ChatUserProxy.ILanguage, looked up in the language config on each
            /// access.
            /// </summary>
            public string Connected
            {
                get
                {
                    return lang.EntryString(LanguageIdentifiers.ChatConnected);
                }
            }

            public string Disconnected
            {
                get
                {
                    return lang.EntryString(LanguageIdentifiers.ChatDisconnected);
                }
            }

            /// <summary>
            /// Fixed label, not localized.
            /// </summary>
            public string ConnectionDescription
            {
                get
                {
                    return "chat";
                }
            }
           
        }

        /// <summary>
        /// Adapts the chat proxy to IConnection for ConnectionStatus, logging each status read and
        /// running blocking proxy calls on new threads.
        /// </summary>
        internal class IConnnectionWrapper : IConnection
        {
            public IConnnectionWrapper(ChatUserProxy chatUserProxy, StateMachine.StateMachine newStateMachine)
            {
                this.chatUserProxy = chatUserProxy;
                // Proxy state changes are re-raised with the original sender, so IConnection
                // subscribers see them.
                chatUserProxy.stateChanged += new EventHandler(ChatUserProxy_stateChanged);
                this.newStateMachine = newStateMachine;
            }

            public event EventHandler stateChanged;
            private void ChatUserProxy_stateChanged(object sender, EventArgs e)
            {
                Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "ChatUserProxy_stateChanged");
                stateChanged?.Invoke(sender, e);
            }
            public bool Connected
            {
                get
                {
                    Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", string.Format("Connected = {0}", chatUserProxy.Connected));
                    return chatUserProxy.Connected;
                }
            }

            public string ConnectionDescription
            {
                get
                {
                    Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "ConnectionDescription = " + chatUserProxy.ConnectionDescription);
                    return chatUserProxy.ConnectionDescription;
                }
            }

            public string ConnectionStatus
            {
                get
                {
                    Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "ConnectionStatus = " + chatUserProxy.ConnectionStatus);
                    return chatUserProxy.ConnectionStatus;
                }
            }

            /// <summary>
            /// Constant -1 for every instance.
            /// </summary>
            public int ConnectionGroup
            {
                get
                {
                    return -1;
                }
            }

            /// <summary>
            /// Returns at once: the proxy connects on a new thread, so connecting is true and chat
            /// capability is enabled before the outcome is known.
            /// </summary>
            public bool Connect(out bool connecting)
            {
                Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "Connect");
                Thread thr = new Thread(() =>
                {
                    chatUserProxy.Connect();
                });
                thr.Name = "XMPP Connect";
                thr.Start();
                connecting = true;
                SetXmppChatCapability(true);
                return true;
            }
            /// <summary>
            /// Disconnects on a new thread only when currently connected, but clears chat
            /// capability in every case.
            /// </summary>
            public void Disconnect()
            {
                Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "Disconnect");
                if (chatUserProxy != null && chatUserProxy.Connected)
                {
                    Thread thr = new Thread(() =>
                    {
                        // Checked again inside the thread, since the thread runs after the outer
                        // check.
                        if (chatUserProxy != null)
                            chatUserProxy.Disconnect();
                    });
                    thr.Name = "XMPP Disconnect";
                    thr.Start();
                }
                SetXmppChatCapability(false);
            }

            /// <summary>
            /// Shared by Connect, AutoReconnect and Disconnect; exceptions from the state machine
            /// are logged so those calls still complete.
            /// </summary>
            void SetXmppChatCapability(bool enable)
            {
                try
                {
                    newStateMachine.SetXmppChatCapability(enable);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel("xmppChatHandler-IConnnectionWrapper", string.Format("SetXmppChatCapability. enable = {0}", enable), ex);
                }
            }

            /// <summary>
            /// Runs the proxy's connection check on a new thread and returns without waiting for
            /// it.
            /// </summary>
            public void CheckConnection()
            {
                Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "CheckConnection");
                Thread thr = new Thread(() =>
                {
                    chatUserProxy.CheckConnection();
                });
                thr.Name = "XMPP CheckConnection";
                thr.Start();
            }

            /// <summary>
            /// Same as Connect apart from the thread name and log entry.
            /// </summary>
            public bool AutoReconnect(out bool connecting)
            {
                Log.LogOkLowLevel("xmppChatHandler-IConnnectionWrapper", "AutoReconnect");
                Thread thr = new Thread(() =>
                {
                    chatUserProxy.Connect();
                });
                thr.Name = "XMPP AutoReconnect";
                thr.Start();
                connecting = true;
                SetXmppChatCapability(true);
                return true;
            }

            /// <summary>
            /// Both fields are set once, in the constructor.
            /// </summary>
            private ChatUserProxy chatUserProxy;
            private StateMachine.StateMachine newStateMachine;
        }
    }
