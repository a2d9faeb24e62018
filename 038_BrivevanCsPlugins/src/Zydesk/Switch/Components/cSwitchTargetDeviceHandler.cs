/*
 * Presents the call center's own operator terminal to the connection manager as a target device
 * and, when phone state merge is on, as a switch user state provider. Init registers the device,
 * subscribes to the call center's Invalidated event and the configurator's Apply event, and then
 * runs one invalidation pass. Each pass compares the terminal state and ringing count with the
 * last values seen; on a change it raises TerminalStateChanged on a thread pool worker. The
 * CallsChanged and StateChanged interface events both add to that one handler list. Pick, End and
 * TransferBlind unwrap the DeviceCall to its Phonecall tag and forward it to the call center.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cSwitchTargetDeviceHandler : FeatureComponent<cSwitchTargetDeviceHandler>, ITargetDeviceHandler, ISwitchUserStateProvider
    {
		private const string logId = "SwitchTargetDeviceHandler";
		private Config.SwitchConfig switchconfig;
		private IConnectionManager connectionmanager;
		private IConfig config;
		private App.Zydesk.Features.Operator.CallCenter callcenter;
		private Config.IniSettings inisettings;
		/// <summary>
		/// Backs both ITargetDeviceHandler.CallsChanged and ISwitchUserStateProvider.StateChanged,
		/// so a subscriber to either is told about the same changes.
		/// </summary>
		private event EventHandler TerminalStateChanged;
		/// <summary>
		/// Mirrors whether this object is currently registered as a state provider, so Apply
		/// registers or unregisters only when the setting differs from it.
		/// </summary>
		private bool phoneStateRegistered = false;

		/// <summary>
		/// Last terminal state seen by callcenter_Invalidated; besides change detection, it is the
		/// only input of the State property.
		/// </summary>
		UserPhoneState laststate = UserPhoneState.NA;
		/// <summary>
		/// Number of Incoming calls at the last notification; compared only when config.DoCallOffer
		/// is false.
		/// </summary>
		int lastRingCount = 0;
		/// <summary>
		/// Call id of the most recent successful pick; Pick ignores a request for this same id, and
		/// picking another call replaces it.
		/// </summary>
		string lastPick = "";
		string reason = "";

        /// <summary>
        /// Declares the components that Init later fetches with GetArgument.
        /// </summary>
        public cSwitchTargetDeviceHandler()
			: base(FeatureLicense.FeatureSwitchOperator)
		{
            RequireFeatureComponent<IStateMachine, cStateMachine>();
			RequireFeatureComponent<App.Zydesk.Features.Operator.CallCenter, App.Zydesk.Features.Operator.Components.cCallCenter>();
			RequireFeatureComponent<Config.SwitchConfig, cSwitchConfig>();
			RequireLoginComponent<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>, App.Zydesk.Features.Configuration.Components.cConfiguration>();
			RequireFeatureComponent<Config.IniSettings, cIniSettings>();
            RequireBackendComponent<App.Zydesk.Features.User.UserPbxProvider, App.Zydesk.Features.User.Components.cUserPbxProvider>();
        }

		protected override void Init(out cSwitchTargetDeviceHandler data)
		{
			data = this;

			this.callcenter = GetArgument<App.Zydesk.Features.Operator.CallCenter>();
            this.callcenter.Invalidated += new EventHandler(callcenter_Invalidated);
            this.inisettings = GetArgument<Config.IniSettings>();
			this.switchconfig = GetArgument<Config.SwitchConfig>();
            this.connectionmanager = GetArgument<IStateMachine>().ConnectionManager;
            this.connectionmanager.RegisterTargetDevice(this); //needed for multiple devices
            this.config = GetArgument<IStateMachine>().Config;
            // Registration as state provider depends on the setting at startup; later changes go
            // through cSwitchTargetDeviceHandler_Apply.
            if (switchconfig.PhoneStateMerge.Enabled)
            {
                phoneStateRegistered = true;
                connectionmanager.RegisterSwitchUserStateProvider(this);
            }
            this.GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += this.cSwitchTargetDeviceHandler_Apply;

            // Seeds laststate and lastRingCount from the current terminal; if its state is not NA,
            // subscribers get a first notification.
            callcenter_Invalidated(this, EventArgs.Empty);
        }

        private void cSwitchTargetDeviceHandler_Apply(object sender, EventArgs e)
        {
            if (switchconfig.PhoneStateMerge.Enabled != phoneStateRegistered)
			{
                if (switchconfig.PhoneStateMerge.Enabled)
                {
                    connectionmanager.RegisterSwitchUserStateProvider(this);
                }
                else
                {
                    connectionmanager.UnregisterSwitchUserStateProvider(this);
                }
                // The branch runs only when flag and setting differ, so flipping the flag makes it
                // equal to the setting again.
                phoneStateRegistered = !phoneStateRegistered;
			}
        }

		/// <summary>
		/// Without an own terminal nothing is recorded or raised.
		/// </summary>
		private void callcenter_Invalidated(object sender, EventArgs e)
		{
			OperatorUser ownTerminal = callcenter.OwnTerminal;
			if (ownTerminal != null)
			{
				UserPhoneState currState = ownTerminal.State;

				Log.LogOkLowLevel(logId, "callcenter_Invalidated. state = " + currState + ", number of calls = " + ownTerminal.PhoneCallsCount);

				// Counts the calls still ringing at the terminal.
				int ring_count = 0;
				foreach (Phonecall p in ownTerminal.PhoneCalls)
				{
					if (p.UserPhoneState == UserPhoneState.Incoming)
					{
						ring_count++;
					}
				}
				// When DoCallOffer is false, a new ringing count also triggers while it is above
				// one: same state with 1 then 2 ringing notifies; dropping to 1 does not and keeps
				// lastRingCount 2, so a later rise back to 2 does not notify either.
				if (currState != laststate || (!config.DoCallOffer && (ring_count > 1 && lastRingCount != ring_count))) // Multiple call?)
				{
					laststate = currState;
					lastRingCount = ring_count;
					// Raises the event from a pool worker rather than from inside the call
					// center's Invalidated callback.
					ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.HandleQueue));
				}
			}
		}

		private void HandleQueue(Object state)
		{
			if (TerminalStateChanged != null)
				TerminalStateChanged(this, EventArgs.Empty);
		}



		#region ITargetDeviceHandler


        bool ITargetDeviceHandler.CanEndIncoming
        {
            get
            {
                return false;
            }
        }

		bool ITargetDeviceHandler.CheckCallerNumberOutgoing
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Maps the PBX type to a prefix: BroadWorksThirdparty gives "bw", Generic, Cisco and Mock
		/// share "cucm", and SIP or any other value gives null.
		/// </summary>
		string ITargetDeviceHandler.PhonePrefix
		{
			get
			{
                switch (GetArgument<App.Zydesk.Features.User.UserPbxProvider>().Pbx)
                {
					case Pbx.BroadWorksThirdparty:
                        return "bw";
					case Pbx.Generic:
					case Pbx.Cisco:
					case Pbx.Mock:
						return "cucm";
					case Pbx.SIP:
						return null;
				}
				return null;
			}
		}

		/// <summary>
		/// Calls that do not wrap a Phonecall are ignored; a ringing call is picked, followed by a
		/// 250 ms pause, before it is ended.
		/// </summary>
		void ITargetDeviceHandler.End(DeviceCall call)
		{
			DeviceCall<Phonecall> tag;
			if (call.As(out tag))
			{
                if (call.State == DeviceState.Ringing)
				{
                    callcenter.Pick(tag.Tag);
                    Thread.Sleep(250);
                }
                callcenter.End(tag.Tag);
            }
		}

		/// <summary>
		/// True when the own terminal has one or more forwards; false when there is no terminal.
		/// </summary>
		bool ITargetDeviceHandler.PhoneForwarded { get {
			if (callcenter.OwnTerminal != null)
				return callcenter.OwnTerminal.ForwardCount > 0;
			return false;
		} }

		TargetDeviceType ITargetDeviceHandler.SipTrunk { get { return TargetDeviceType.Phone; } }

		/// <summary>
		/// Precedence: a non-empty ini extension, then the switch config extension when
		/// UseExtensionAsNonPrimaryPBX is set, then the own call center user's number, else an
		/// empty string.
		/// </summary>
		string ITargetDeviceHandler.Extension { get {
				if (!string.IsNullOrEmpty(this.inisettings.OperatorTargetDevice_Extension))
				{
					return this.inisettings.OperatorTargetDevice_Extension;
				}
				else if(switchconfig.IConfig.UseExtensionAsNonPrimaryPBX)
				{
					return this.switchconfig.IConfig.Extension;
				}
				else if (!callcenter.OwnCallCenterUser.IsEmpty)
				{
					return callcenter.OwnCallCenterUser.PhoneNumber;
				}
				return string.Empty;
		} }

		event EventHandler ITargetDeviceHandler.CallsChanged
		{
			add { TerminalStateChanged += value; }
			remove { TerminalStateChanged -= value; }
		}

		event EventHandler ITargetDeviceHandler.ForwardChanged
		{
			// The handler is attached to OwnTerminalChanged only if a terminal exists at that
			// moment; otherwise it is dropped.
			add { if (callcenter.OwnTerminal != null) callcenter.OwnTerminalChanged += value; }
			remove { if (callcenter.OwnTerminal != null) callcenter.OwnTerminalChanged -= value; }
		}

		/// <summary>
		/// Builds a new array on each read: Incoming becomes Ringing, Inbound and Conference become
		/// Connected, and calls in other states are logged but left out.
		/// </summary>
		DeviceCall[] ITargetDeviceHandler.Calls
		{
			get
            {
                List<DeviceCall> calls = new List<DeviceCall>();
				OperatorUser ownTerminal = callcenter.OwnTerminal;
				if (ownTerminal == null)
					return calls.ToArray();

				foreach (Phonecall item in ownTerminal.PhoneCalls)
				{
					// A null entry is logged and skipped rather than ending the enumeration.
					if (item == null)
					{
						Log.LogWarningMiddleLevel(logId, "Phonecall is null!");
					}
					else
					{
						switch (item.UserPhoneState)
						{
							
							case UserPhoneState.Incoming:
								{
                                    calls.Add(new DeviceCall<Phonecall>(item, item.CallId, item.From, DeviceState.Ringing, item.ClientSessionInfo));											
									break;											
								}
							case UserPhoneState.Inbound:
								{
                                    calls.Add(new DeviceCall<Phonecall>(item, item.CallId, item.From, DeviceState.Connected, item.ClientSessionInfo));											
									break;
								}
							case UserPhoneState.Conference:
                                
								{
                                    calls.Add(new DeviceCall<Phonecall>(item, item.CallId, item.From, DeviceState.Connected, item.ClientSessionInfo));											
									break;									
								}
						}
						Log.LogOkLowLevel(logId, string.Format("ITargetDeviceHandler. tag.From = {0}, tag.UserPhoneState = {1}", item.From, item.UserPhoneState));
					}
				}
                return calls.ToArray();
			}
        }



		void ITargetDeviceHandler.Pick(DeviceCall call)
		{
			if (call.CallID == lastPick) {
				Log.LogOkLowLevel (logId, "Attempting to pick call more than once, throttling.");
				return;
			}

			DeviceCall<Phonecall> tag;
			// The id is recorded only after the call unwraps to a Phonecall, so a failed attempt
			// does not block a retry.
			if (call.As(out tag))
			{
				Log.LogOkMiddleLevel(logId, "SwitchOperator.TargetDeviceHandler.Pick (" + call.CallerNumber + ")");
				lastPick = call.CallID;
				callcenter.Pick(tag.Tag);
			}
			else
			{
				Log.LogOkMiddleLevel(logId, "SwitchOperator.TargetDeviceHandler.Pick error (" + call.CallerNumber + "): could not locate number");
			}
		}

		void ITargetDeviceHandler.SendDtfm(DeviceCall call, string digits)
		{
			// Digits go to the call center directly; the call argument is not used.
			callcenter.Dtmf(digits);
        }

		bool ITargetDeviceHandler.TransferBlind(DeviceCall call, string number)
		{
            bool successInBlindTransfer = false;
            DeviceCall<Phonecall> tag;
			if (call.As(out tag))
			{
				Log.LogOkMiddleLevel(logId, "SwitchOperator.TargetDeviceHandler.TransferBlind " + call.CallerNumber + " to " + number);
                // The result is that of RedirectUnfiltered; the notification below is queued
                // whether it succeeded or not.
                successInBlindTransfer = callcenter.RedirectUnfiltered(tag.Tag, number);
				ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.HandleQueue));
			}
			else
			{
				Log.LogOkMiddleLevel(logId, "SwitchOperator.TargetDeviceHandler.TransferBlind " + call.CallerNumber + " to " + number + " - Transfer failed!");
			}
			return successInBlindTransfer;
		}

		#endregion

		#region User state

		string ISwitchUserStateProvider.DisplayName { get { return "ZCDTargetDeviceHandler"; } }
		/// <summary>
		/// Outgoing and NA report Available; every other last state reports InCall.
		/// </summary>
		SwitchUserState ISwitchUserStateProvider.State
		{
			get
			{
				switch (laststate)
				{
					case UserPhoneState.Outgoing:
					case UserPhoneState.NA:
						return SwitchUserState.Available;
					default:
						return SwitchUserState.InCall;
				}
			}
		}

		/// <summary>
		/// Work, chat, mail and social states are fixed values.
		/// </summary>
		SwitchUserWorkState ISwitchUserStateProvider.WorkState
		{
			get { return SwitchUserWorkState.Active; }
		}

		SwitchChatState ISwitchUserStateProvider.ChatState
		{
			get { return SwitchChatState.None; }
		}

		SwitchMailState ISwitchUserStateProvider.MailState
		{
			get { return SwitchMailState.None; }
		}

		SwitchSocialState ISwitchUserStateProvider.SocialState
		{
			get { return SwitchSocialState.Offline; }
		}

		string ISwitchUserStateProvider.StateChangedReason
		{
			get { return reason;  }
		}

		event EventHandler ISwitchUserStateProvider.StateChanged
		{
			add { this.TerminalStateChanged += value; }
			remove { this.TerminalStateChanged -= value; }
		}
		#endregion
    }
}
