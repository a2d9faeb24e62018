/*
 * Presents a mobile phone through ITargetDeviceHandler by keeping a list of at most one call, fed
 * from two sources: mobile call-state events from the headset adaptor, and XML events that
 * handleEvent parses with SmartphoneZygoParser. Each source replaces the calls array as a whole
 * and then raises CallsChanged. Pick answers through the headset driver for headset calls and
 * otherwise asks the gatekeeper through CallController, using the email as the user. Blind
 * transfer returns false, and the interface's forwarding event drops its handlers.
 */
using System;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Devices;

namespace Brivevan.Cs.Mod.Smartphone
{
	public class DeviceHandler : ITargetDeviceHandler
	{
        /// <summary>
        /// CallID given to calls that come from the headset adaptor; Pick checks for it to route
        /// answering to the driver.
        /// </summary>
        private const string headsetID = "headset";
		private string email;
		private string extension;
		private CallController callController;
		private DevicesAdaptor headsetAdaptor;
		/// <summary>
		/// Holds the driver from the latest headset event; it stays null until the first one, and
		/// until then Pick always goes through the gatekeeper.
		/// </summary>
		private IDeviceDriver headsetDriver;

		/// <summary>
		/// Starts as an empty array, so Calls never returns null.
		/// </summary>
		private DeviceCall[] calls = new DeviceCall[0];

		public event EventHandler CallsChanged;
		public event EventHandler ForwardChanged;

		public DeviceHandler(string email, string extension, string gateKeeperBaseUrl, DevicesAdaptor headsetAdaptor)
		{
			this.email = email;
			this.extension = extension;
			this.callController = new CallController(gateKeeperBaseUrl);
			this.headsetAdaptor = headsetAdaptor;
			headsetAdaptor.MobileCallStateChanged += new MobileCallStateChanged(headsetAdaptor_MobileCallStateChanged);
		}


		private void headsetAdaptor_MobileCallStateChanged(IDeviceDriver headsetDriver, bool incoming, Devices.Devices.PhoneState state)
		{
            this.headsetDriver = headsetDriver;
			// Any PhoneState other than the three listed keeps this Idle, which clears the call
			// list.
			DeviceState callState = DeviceState.Idle;
			switch (state)
			{
				case Devices.Devices.PhoneState.Idle:
					callState = DeviceState.Idle;
					break;
				case Devices.Devices.PhoneState.Ringing:
					callState = DeviceState.Ringing;
					break;
				case Devices.Devices.PhoneState.Talking:
					callState = DeviceState.Talking;
					break;
			}
			if (callState == DeviceState.Idle)
			{
				this.calls = new DeviceCall[] { };
			}
			else
			{
                // Headset calls carry no remote number.
                var call = new DeviceCall(headsetID, null, callState, "");
				this.calls = new DeviceCall[] { call };
			}
			OnCallsChanged();
		}


		public void handleEvent(string xml)
		{
			SmartphoneEvent ev = SmartphoneZygoParser.Parse(xml);
			if (ev != null)
			{
				if (ev.PhoneState == SmartphoneEvent.State.IDLE)
				{
					calls = new DeviceCall[] { };
				}
				else
				{
					// An UNKNOWN event passes the IDLE check above and keeps this Idle value, so
					// it still produces one call in state Idle.
					DeviceState callState = DeviceState.Idle;
					switch (ev.PhoneState)
					{
						case SmartphoneEvent.State.ALERTING:
							callState = DeviceState.Ringing;
							break;
						case SmartphoneEvent.State.BUSY:
							callState = DeviceState.Talking;
							break;
					}
					// The remote number serves as both the call ID and the number; it is null when
					// the XML had no remotenumber element.
					var call = new DeviceCall(ev.RemoteNumber, ev.RemoteNumber, callState, "");
					calls = new DeviceCall[] { call };
				}
				OnCallsChanged();
			}
		}

		private void OnCallsChanged()
		{
			// The event is null when nothing is subscribed.
			if (CallsChanged != null)
			{
				CallsChanged(this, EventArgs.Empty);
			}
		}

		#region ITargetDeviceHandler
		/// <summary>
		/// The accessors are empty, so handlers added through the interface are discarded and never
		/// called; the public ForwardChanged event is a separate member.
		/// </summary>
		event EventHandler ITargetDeviceHandler.ForwardChanged
		{
			add { }
			remove { }
		}

		string ITargetDeviceHandler.PhonePrefix
		{
			get { return "mobile"; }
		}

		bool ITargetDeviceHandler.CanEndIncoming
		{
			get { return false; }
		}

		bool ITargetDeviceHandler.CheckCallerNumberOutgoing
		{
			get { return true; }
		}

		bool ITargetDeviceHandler.PhoneForwarded
		{
			get { return false; }
		}

		void ITargetDeviceHandler.End(DeviceCall call)
		{
			// Pointless to do anything here as we're automated
		}

		DeviceCall[] ITargetDeviceHandler.Calls
		{
			get { return calls; }
		}

		TargetDeviceType ITargetDeviceHandler.SipTrunk
		{
			get { return TargetDeviceType.HEADNET; }
		}

		string ITargetDeviceHandler.Extension
		{
			get { return extension; }
		}

        /// <summary>
        /// The headset route needs both a known driver and the headset marker ID; any other call,
        /// including an XML-sourced one, goes to the gatekeeper.
        /// </summary>
        void ITargetDeviceHandler.Pick(DeviceCall call)
		{
            if (headsetDriver != null && call.CallID == headsetID)
            {
                headsetAdaptor.AnswerMobile(headsetDriver);
            }
            else { 
                callController.Pick(email);
            }
        }

		void ITargetDeviceHandler.SendDtfm(DeviceCall call, string digits)
		{
			// The user is identified by email, as in Pick.
			callController.DTMF(email, digits);
		}

		bool ITargetDeviceHandler.TransferBlind(DeviceCall call, string number)
		{
			return false;
		}

		#endregion
	}
}
