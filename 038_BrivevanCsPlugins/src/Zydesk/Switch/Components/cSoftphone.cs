/*
 * Wraps a SIP softphone Operator as a licensed feature component, registers it as a connection in
 * the app's connection list, and exposes its calls to the rest of the app as device calls. The
 * constructor declares the components it depends on, and Init pulls them in, builds the Operator
 * from the switch config and wires the audio devices. Init also subscribes to state-machine,
 * system-message and shutdown events, but only when the internal phone is configured and TData
 * reports a valid account. Ringing calls are auto-answered in two stages. A phone-state system
 * message or one of several state-machine actions stamps AnswerRingingCall and picks the first
 * ringing call at once. If no call is ringing yet, the CallsChanged handler picks one that shows
 * up within five seconds of the stamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using StateMachine.StateMachineEvents;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.SipekSoftphone;

using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Switch.Components;

using Brivevan.Cs.App.Zydesk;
using ZydeskComponent = Brivevan.Cs.App.Zydesk.Controller.FeatureComponent<Brivevan.Cs.Mod.SipekSoftphone.Operator>;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Components;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
	/// <summary>
	/// Serves as both an IConnection, so the connection status list can show it and connect or
	/// disconnect it, and an ITargetDeviceHandler, so call control can list, pick, end and transfer
	/// its calls.
	/// </summary>
	public class cSoftphone : ZydeskComponent, IConnection, ITargetDeviceHandler
	{
        #region Variables

        const string logId = "Softphone";

        StateMachine.StateMachine newStateMachine;

        SwitchConfig config;

        ConnectionStatus connectionStatus;
        LanguageConfig langconf;
        AudioConfig audioConfig;
        Operator pjsipOperator;

        SystemMessages systemMesages;
        /// <summary>
        /// Holds the UTC time of the last auto-answer request. DateTime.MinValue means no request
        /// is pending. CallsChanged uses it to decide whether a newly ringing call still falls
        /// inside the five-second auto-answer window.
        /// </summary>
        System.DateTime AnswerRingingCall = DateTime.MinValue;

        #endregion
        #region Init & Finit

        /// <summary>
        /// Declares the components that must exist before Init runs. Each one is fetched later with
        /// GetArgument, and the base constructor ties the component to the LAN license.
        /// </summary>
        public cSoftphone()
            : base(FeatureLicense.LAN_LIC)
        {
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();

            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
            RequireFeatureComponent<IniSettingsSoftPhone, cIniSettingsSoftPhone>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();

            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();

            RequireFeatureComponent<SwitchEventStateManager, cSwitchEventStateManager>();

            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();


        }


        /// <summary>
        /// Order matters here. The Operator must be built and assigned to pjsipOperator before the
        /// audio devices are set, and the event handlers need the config, state machine and system
        /// messages fetched just above.
        /// </summary>
        protected override void Init(out Operator data)
        {
            config = GetArgument<SwitchConfig>();

            newStateMachine = GetArgument<StateMachine.StateMachine>();

            audioConfig = GetArgument<AudioConfig>();

            systemMesages = GetArgument<GateKeeper>().SystemMessages;

            string serverproxy = config.Softphone.ServerProxyIP + ":" + config.Softphone.ServerPort;

            data = new Operator(config.Softphone.ServerIP, config.Softphone.Username,
                                config.Softphone.Password, serverproxy, config.SoftphoneTransport);

            pjsipOperator = data;
            pjsipOperator.SetAudioDevices(audioConfig.AudioDevices.PlaybackDevice, audioConfig.AudioDevices.CaptureDevice);

            data.AccountStateChanged += new EventHandler(data_AccountStateChanged);

            data.PjsipCallFailed += data_PjsipCallFailed;

            // Turns on AutoRec only when the license map includes the presence-and-service switch
            // module.
            data.AutoRec = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_PresenceAndService);

            IniSettingsSoftPhone iniSettingsSoftPhone = GetArgument<IniSettingsSoftPhone>();

            data.Rtp_port = iniSettingsSoftPhone.SoftphoneRtpPort;

            // When the internal phone is not used, none of the handlers below are attached, and
            // langconf and connectionStatus are never assigned.
            if (config.IConfig.IsUsingInternalPhone)
            {
                Log.LogOkLowLevel(logId, "Using internal phone");

                if (TData.HasValidAccount)
                {

                    newStateMachine.StateChanged += new System.EventHandler<StateMachine.StateMachineEvents.StateChangedEventArgs>(NewStateMachine_StateChanged);
                    newStateMachine.PropertyChanged += new PropertyChangedEventHandler(NewStateMachine_PropertyChanged);
                    newStateMachine.PerformedAction += NewStateMachine_PerformedAction;
                    systemMesages.SystemMessageEvent += new System.EventHandler<SystemMessageEventArgs>(SystemMessages_SystemMessageEvent);
 
                    GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().BeforeApplicationClose += CSoftphone_BeforeApplicationClose;
                    GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cSoftphone_ApplicationClose;

                    langconf = GetArgument<LanguageConfig>();

                    connectionStatus = GetArgument<ConnectionStatus>();
                    // Adds this object to the connection list, which later calls Connect,
                    // Disconnect and AutoReconnect on it.
                    connectionStatus.RegisterConnection(this);

                    newStateMachine.PjsipReRegister += NewStateMachine_PjsipReRegister;

                    ((ITargetDeviceHandler)this).CallsChanged += CallControl_CallsChanged;

                }
                else
                {
                    MdiMessageBox.Show("Cannot connect softphone, no valid account found");
                }

            }

            // Subscribed in every mode, so that applying the configuration pushes the current
            // playback and capture devices to the Operator again.
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(conf_Apply);
        }


        /// <summary>
        /// Reacts only to phone-state system messages, and treats each one as a request to answer
        /// the ringing softphone call.
        /// </summary>
        private void SystemMessages_SystemMessageEvent(object sender, SystemMessageEventArgs e)
        {
            if (e.MessageType == SystemMessage.MessageType.PhoneState)
            {
                Log.LogOkLowLevel(logId, $"SystemMessageEvent: MessateType = {e.MessageType}");

                ITargetDeviceHandler thisData = this;

                // Stamped before the lookup, so that a call which is not yet ringing can still be
                // picked by CallsChanged within five seconds.
                AnswerRingingCall = System.DateTime.UtcNow;

                DeviceCall deviceCall = thisData.Calls.FirstOrDefault(c => c.State == DeviceState.Ringing);

                if (deviceCall != null )
                {
                    Log.LogOkLowLevel(logId, "SystemMessageEvent. Auto answering softphone call: " + deviceCall.CallID);

                    thisData.Pick(deviceCall);

                    
                }
                else {
                    Log.LogOkLowLevel(logId, "SystemMessageEvent. Auto answering softphone call: call is null waitng for event");
                    
                }
                

            }
        }

        private void NewStateMachine_PerformedAction(object sender, PerformedActionEventArgs e)
        {
            // Only these five action names trigger auto-answer; any other performed action is
            // ignored.
            if(e.Action.Equals("Answer") || e.Action.Equals("Resume") || e.Action.Equals("Toggle") || e.Action.Equals("Dial") || e.Action.Equals("CallbackListen"))
            {
                Log.LogOkLowLevel(logId, "NewStateMachine_PerformedAction: Action = " + e.Action);

                ITargetDeviceHandler thisData = this;

                AnswerRingingCall = System.DateTime.UtcNow;

                DeviceCall deviceCall = thisData.Calls.FirstOrDefault(c => c.State == DeviceState.Ringing);

                if (deviceCall != null)
                {
                    Log.LogOkLowLevel(logId, "NewStateMachine_PerformedAction. Auto answering softphone call: " + deviceCall.CallID);

                    thisData.Pick(deviceCall);


                }
                else {
                    Log.LogOkLowLevel(logId, "NewStateMachine_PerformedAction. Auto answering softphone call: call is null waitng for event");

                }
            }

        }

        /// <summary>
        /// Attached through the CallsChanged event, which forwards to TData.CallStateChanged, so it
        /// runs on every call-state change. For example, a stamp at 12:00:00 and a change at
        /// 12:00:03 gives 3 seconds, which is under 5, so the first ringing call is picked.
        /// </summary>
        private void CallControl_CallsChanged(object sender, EventArgs e)
        {

            ITargetDeviceHandler thisData = this;

            double secondsFromStart = (System.DateTime.UtcNow - AnswerRingingCall).TotalSeconds;

            if (secondsFromStart < 5)
            {

                DeviceCall deviceCall = thisData.Calls.FirstOrDefault(c => c.State == DeviceState.Ringing);

                if (deviceCall != null)
                {

                    Log.LogOkLowLevel(logId, $"Auto answering softphone call: {deviceCall.CallID}, delay: {secondsFromStart} seconds");

                    thisData.Pick(deviceCall);
                    // Clears the stamp after a pick, so later ringing calls are not auto-answered
                    // until another request arrives.
                    AnswerRingingCall = System.DateTime.MinValue;

                }

                

            } else if ( AnswerRingingCall != System.DateTime.MinValue)
            {

                // Runs once the five-second window has passed while the stamp is still set. It
                // only logs a warning and keeps the stamp, so each later change that finds a
                // ringing call logs again.
                DeviceCall deviceCall = thisData.Calls.FirstOrDefault(c => c.State == DeviceState.Ringing);

                if (deviceCall != null)
                {
                    Log.LogWarningLowLevel(logId, $"Auto answering softphone call: Timeout for auto answering exceeded {secondsFromStart } seconds, Call : {deviceCall?.CallerNumber} with state: {deviceCall?.State} ");
                }
            }
           
        }


        /// <summary>
        /// Lets the state machine ask for a fresh SIP registration.
        /// </summary>
        private void NewStateMachine_PjsipReRegister(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, "NewStateMachine_PjsipReRegister");

            TData.ReRegister();
        }

        void conf_Apply(object sender, System.EventArgs e)
        {
            pjsipOperator.SetAudioDevices(audioConfig.AudioDevices.PlaybackDevice, audioConfig.AudioDevices.CaptureDevice);
        }
        /// <summary>
        /// Ends the call through the state machine only when it allows ending, then always calls
        /// End on the Operator as well.
        /// </summary>
        void EndActiveCall()
        {
            if (newStateMachine.CanEnd == true)
            {
                Log.LogWarningLowLevel(logId, "EndCurrentCall. Ending active call! ");

                newStateMachine.End();

            }



            pjsipOperator.End();

        }

        private void CSoftphone_BeforeApplicationClose(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Ends any active call before force-unregistering, so the account is not dropped while a
        /// call is still open.
        /// </summary>
        void cSoftphone_ApplicationClose(object sender, System.EventArgs e)
        {
            EndActiveCall();

            Log.LogOkTopLevel(logId, "cSoftphone.cSoftphone_ApplicationClose (unregister softphone)");
            TData.ForceUnregister();

        }


        #endregion
        /// <summary>
        /// Reacts only to changes of IsLoggedIn. When the agent logs in and the softphone is not
        /// connected, it connects; the connecting result is ignored.
        /// </summary>
        void NewStateMachine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsLoggedIn")
            {
                Log.LogOkTopLevel(logId, "cSoftphone.NewStateMachine_PropertyChanged"); 

                if (newStateMachine.IsLoggedIn == true)
                {
                    if (Connected == false)
                    {
                        Log.LogOkTopLevel(logId, "cSoftphone.NewStateMachine_PropertyChanged. Connect");

                        bool connecting = false;
                        Connect(out connecting);                    
                    }
                }
            }
        }

        void NewStateMachine_StateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
        }



        void data_AccountStateChanged(object sender, EventArgs e) {

            Log.LogOkLowLevel(logId, $"data_AccountStateChanged, TData.AccountState = {TData.AccountState}");

            // The logs name 0 as account closed, 100 as trying and 200 as opened. Any other value
            // is logged as a failed connection.
            switch (TData.AccountState)
            {
                case 0:
                    Log.LogOkLowLevel(logId,$"data_AccountStateChanged, pjsip Account closed");
                    // A closed account forces the agent state to LoggedOut and logs the agent out
                    // of the state machine.
                    newStateMachine.AgentState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.AgentState.LoggedOut;
                    newStateMachine.Logout();
                    break;
                case 100:
                    Log.LogOkLowLevel(logId, $"data_AccountStateChanged, pjsip Account trying");
                    break;
                case 200:
                    Log.LogOkLowLevel(logId, $"data_AccountStateChanged, pjsip Account opened");
                    break;
                default:
                    Log.LogWarningLowLevel(logId, $"data_AccountStateChanged, pjsip connection failed, TData.AccountState = {TData.AccountState}");
                    break;
            }
            
            // Raised after every account state change, whatever the value, so the connection list
            // can refresh. It is skipped when nobody is subscribed.
            if (stateChanged != null) {

                Log.LogOkLowLevel(logId, $"data_AccountStateChanged, sending stateChanged event");

                stateChanged(this, new EventArgs());
            }
        
        }
       
        #region IConnection Members

        public bool Connected {
			get {

                return TData.Connected;
			}
		}

		public event EventHandler stateChanged;

		public string ConnectionDescription {
			get {

                return langconf.EntryString(LanguageIdentifiers.LtConfPbx);
			}
		}

		/// <summary>
		/// Returns the localized OK text while connected. Otherwise it returns the localized Error
		/// text, followed by ", " and SipToHuman's reading of the account state when that reading
		/// is not empty.
		/// </summary>
		public string ConnectionStatus {
			get {

				    if (TData.Connected)
					return langconf.EntryString(LanguageIdentifiers.LtOk);

                string agentState = SipToHuman.Convert(TData.AccountState);
				    if (string.IsNullOrEmpty(agentState))
					return langconf.EntryString(LanguageIdentifiers.LtError);
				    else
					return langconf.EntryString(LanguageIdentifiers.LtError) + ", " + agentState;

                   
			}

		}

		/// <summary>
		/// Opens the account only when it is not connected and the connection list wants this
		/// connection online. The method returns true and leaves connecting false on every path.
		/// </summary>
		public bool Connect(out bool connecting) {

            connecting = false;

            Log.LogOkLowLevel(logId, $"Connect, Connected = {Connected}, desiredOnline = {connectionStatus.desiredOnline(ConnectionDescription)}");

            if ((Connected == false) && (connectionStatus.desiredOnline(ConnectionDescription) == true))
            {

                TData.Open();

                Log.LogOkLowLevel(logId, $"Connect, Connected = {Connected}");
                return true;
            }


            return true;



		}



		/// <summary>
		/// Closes only while connected, so calling it twice is harmless.
		/// </summary>
		public void Disconnect() {

            Log.LogOkLowLevel(logId, $"Disconnect, Connected = {Connected}");

            if (Connected == true)
            {
                TData.Close();
            }
		}

		/// <summary>
		/// Group number passed to ConnectGroup in AutoReconnect.
		/// </summary>
		public int ConnectionGroup {
			get {
				return 1;
			}
		}

		/// <summary>
		/// Reconnects only when the connection list reports another connection in the same group as
		/// online, and then also brings the whole group 1 online. It returns false when the user
		/// has taken the group offline.
		/// </summary>
		public bool AutoReconnect(out bool connecting) {

			connecting = false;

			if (connectionStatus.sameGroupOnline(ConnectionDescription)) {

                Log.LogOkLowLevel(logId, $"AutoReconnect (returns true)");

                Connect(out connecting);
				connectionStatus.ConnectGroup(ConnectionGroup);

				return true;

			} else {

                Log.LogOkLowLevel(logId, $"AutoReconnect, disconnect button pressed (returns false)");

                return false;
			}
		}

		public void CheckConnection() {
		}
			
		#endregion
        #region ITargetDeviceHandler Members
        /// <summary>
        /// Fixed capabilities: incoming calls can always be ended, outgoing caller numbers are
        /// checked, and the phone is never reported as forwarded.
        /// </summary>
        bool Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.CanEndIncoming { get { return true; } }

        bool Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.CheckCallerNumberOutgoing { get { return true; } }

        bool Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.PhoneForwarded { get { return false; } }


        /// <summary>
        /// Acts only on calls this handler built. Their Tag carries the CallState, and As fails for
        /// any other call, which leaves the call untouched.
        /// </summary>
        void Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.End(DeviceCall call)
        {

            DeviceCall<CallState> softCall;

            if (call.As(out softCall))
            {

                TData.End(softCall.Tag);
            }


        }

        TargetDeviceType Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.SipTrunk { get { return TargetDeviceType.Unknown; } }
        string Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.Extension { get { return config.Softphone.Extension; } }
        string Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.PhonePrefix { get { return "Internal"; } }
        /// <summary>
        /// Forwards subscriptions straight to TData.CallStateChanged, so the handler from Init runs
        /// on softphone call-state changes.
        /// </summary>
        event EventHandler Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.CallsChanged
        {
            add { TData.CallStateChanged += value; }
            remove { TData.CallStateChanged -= value; }
        }
        /// <summary>
        /// Accepts and ignores subscribers, since this phone never reports forwarding.
        /// </summary>
        event EventHandler Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.ForwardChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Rebuilt from TData.CallStates on each access. Only on-call states become Active calls
        /// and ringing states become Ringing calls; every other state is left out. The call ID is
        /// "sid." plus the session, so session 7 gives "sid.7". cnt is only a 1-based counter for
        /// the log.
        /// </summary>
        DeviceCall[] Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.Calls
        {
            get
            {
                List<DeviceCall> calls = new List<DeviceCall>();

                int cnt = 0;
                foreach (var call in TData.CallStates)
                {
                    cnt++;

                    Log.LogOkLowLevel(logId, $"Get Calls, number = {call.CallingNumber}, State = {call.State}, tag number = {cnt} ");



                    switch (call.State)
                    {
                        case PhoneState.lcPhoneOnCall:
                            calls.Add(new DeviceCall<CallState>(
                                call, $"sid.{call.Session}", call.CallingNumber, DeviceState.Active));
                            break;

                        case PhoneState.lcPhoneRinging:
                            calls.Add(new DeviceCall<CallState>(
                                call, $"sid.{call.Session}", call.CallingNumber, DeviceState.Ringing));
                            break;

                        
                    }
                }
                return calls.ToArray();
            }
        }

        /// <summary>
        /// Unwraps the CallState from the Tag and answers it; calls from other handlers are
        /// ignored.
        /// </summary>
        void Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.Pick(DeviceCall call)
        {
            Log.LogOkLowLevel(logId, $"Pick, number = {call.CallerNumber}");
                
            DeviceCall<CallState> softCall;

            if (call.As(out softCall))
            {

                TData.Pick(softCall.Tag);

            }
        }

        /// <summary>
        /// Sends the digits on the matching softphone call, and does nothing for calls it did not
        /// build.
        /// </summary>
        void Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.SendDtfm(DeviceCall call, string digits)
        {
            DeviceCall<CallState> softCall;

            if (call.As(out softCall))
            {

                TData.SendDtmf(softCall.Tag, digits);

            }
        }

        /// <summary>
        /// Expects Operator.ErrorEventArgs and only logs the error info; no call or state is
        /// changed.
        /// </summary>
        void data_PjsipCallFailed(object sender, EventArgs e)
        {

            Operator.ErrorEventArgs errorEvent = (Operator.ErrorEventArgs)e;



            Log.LogErrorLowLevel(logId, $"data_PjsipCallFailed failed, errorcode = {errorEvent.Info}");


        }

        /// <summary>
        /// Transfers by the caller number rather than by the Tag, and returns TData's result as it
        /// stands.
        /// </summary>
        bool Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler.TransferBlind(DeviceCall call, string number)
        {


            return TData.TransferIncomingBlind(call.CallerNumber,number);
        }

        #endregion
    }
}
