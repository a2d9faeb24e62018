/*
 * Adapts the Plantronics Spokes headset API to IDeviceDriver. The constructor takes the Spokes
 * singleton and routes its debug output into the log. It subscribes to headset events only when
 * Spokes 3 is installed. Attach and detach add or remove this driver in the DevicesAdaptor, and
 * button, wear, proximity, mobile-call and mute events are passed on as driver events. The host's
 * call-control methods drive Spokes call state and track status and incomingSentToHeadset, which
 * decide what StopRinging and SetBusy send.
 */
using Plantronics.UC.SpokesWrapper;

using System;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices.Plantronics;

using Interop.Plantronics;

namespace Brivevan.Cs.Mod.Devices.Plantronics
{
    public class PlantronicsDriver : IDeviceDriver, DebugLogger
    {
	private const string LOG = "Plantronics/driver";

	/// <summary>
	/// Shared singleton; Connect opens the session that the subscribed events arrive through.
	/// </summary>
	private Spokes spokes;
	/// <summary>
	/// Receives AddDevice on attach and RemoveDevice on detach.
	/// </summary>
	private DevicesAdaptor adaptor;

	/// <summary>
	/// Mute debounce state: firstMute selects the window, muteTime holds the ticks of the last
	/// accepted mute press, and waitms is the window in milliseconds.
	/// </summary>
	private bool firstMute = true;
	/// <summary>
	/// True from StartRinging until the call is answered or ended; SetBusy announces the call
	/// itself when it is false.
	/// </summary>
	private bool incomingSentToHeadset;
	private long muteTime;
	private int waitms = 3000;

	private System.Guid id;
	private string name;
	private DeviceStatusEnum status;
	private string displayedInfo;
        
	public PlantronicsDriver(DevicesAdaptor adaptor)
	{
	    Log.LogOkLowLevel(LOG, "Initing Spokes");
	    spokes = Spokes.Instance;
	    spokes.SetLogger(this);

	    // When Spokes 3 is absent, nothing is subscribed, so the driver is never added to the
	    // adaptor and raises no events.
	    if (!spokes.IsSpokesInstalled(3))
	    {
		Log.LogWarningLowLevel(LOG, "Spokes 3.0 is not installed");
	    }
	    else
	    {
		spokes.Attached += new Spokes.AttachedEventHandler(spokes_Attached);
		spokes.Detached += new Spokes.DetachedEventHandler(spokes_Detached);

		spokes.ButtonPress += new Spokes.ButtonPressEventHandler(spokes_ButtonPress);
		spokes.PutOn += new Spokes.PutOnEventHandler(spokes_PutOn);
		spokes.TakenOff += new Spokes.TakenOffEventHandler(spokes_TakenOff);
		spokes.Near += new Spokes.NearEventHandler(spokes_Near);
		spokes.Far += new Spokes.FarEventHandler(spokes_Far);
		spokes.OnMobileCall += new Spokes.OnMobileCallEventHandler(spokes_OnMobileCall);
		spokes.NotOnMobileCall += new Spokes.NotOnMobileCallEventHandler(spokes_NotOnMobileCall);
		
		spokes.MuteChanged += new Spokes.MuteChangedEventHandler(Spokes_MuteChanged);
	    }
	    this.adaptor = adaptor;
	}

	private void Spokes_MuteChanged(object sender, MuteChangedArgs e)
	{
	    // Assigning Muted also writes the value back to Spokes through SetMute.
	    Muted = e.m_muteon;
	    Log.LogOkLowLevel(LOG, String.Format("Spokes_MuteChanged. Mute = {0}", Muted));
	}

	private void spokes_NotOnMobileCall(object sender, EventArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Mobile call state changed: Idle");

	    if (MobileCallStateChanged != null)
	    {
		// The Spokes idle notification carries no direction, so the incoming flag is always passed
		// as true.
		MobileCallStateChanged(this, true, Devices.PhoneState.Idle);
	    }
	}

	private void spokes_OnMobileCall(object sender, OnMobileCallArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Mobile call state changed: " + e.State.ToString());

	    if (MobileCallStateChanged != null)
	    {
		// Any other mobile call state raises nothing.
		switch (e.State)
		{
		    case MobileCallState.Idle:
			MobileCallStateChanged(this, e.Incoming, Devices.PhoneState.Idle);
			break;
		    case MobileCallState.OnCall:
			MobileCallStateChanged(this, e.Incoming, Devices.PhoneState.Talking);
			break;
		    case MobileCallState.Ringing:
			MobileCallStateChanged(this, e.Incoming, Devices.PhoneState.Ringing);
			break;
		}
	    }
	}

	public void Connect()
	{
	    Log.LogOkLowLevel(LOG, "Connecting to Spokes. ");
	    try
	    {
		// A false result and a thrown exception are both only logged; the driver stays constructed
		// either way.
		if (spokes.Connect("AlriVik"))
		{
		    Log.LogOkLowLevel(LOG, "Spokes connection succeeded.");
		}
		else
		{
		    Log.LogWarningLowLevel(LOG, "Spokes connection failed.");
		}
	    }
	    catch(Exception e)
	    {
		Log.LogExceptionLowLevel("Plantronics", "Failed connecting to Plantronics device!", e);
	    }
	}

	public void Disconnect()
	{
	    Log.LogOkLowLevel(LOG, "Disconnecting");
	    spokes.Disconnect();
	}
        
		public event StatusEventHandler StatusUpdated;
		public event ButtonEventHandler ButtonPressed;
		public event ErrorEventHandler ErrorOccured;
		public event HeadsetLocationChanged HeadsetLocationChanged;
		public event HeadsetEquippedChanged HeadsetEquippedChanged;
		public event MobileCallStateChanged MobileCallStateChanged;

	private void spokes_Far(object sender, EventArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Location changed: Far");

	    if (HeadsetLocationChanged != null)
	    {
		HeadsetLocationChanged(false);
	    }
	}

	private void spokes_Near(object sender, EventArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Location changed: Near");

	    if (HeadsetLocationChanged != null)
	    {
		HeadsetLocationChanged(true);
	    }
	}

	private void spokes_TakenOff(object sender, WearingStateArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Equipped changed: Off");

	    if (HeadsetEquippedChanged != null)
	    {
		HeadsetEquippedChanged(false);
	    }
	}

	private void spokes_PutOn(object sender, WearingStateArgs e)
	{
	    Log.LogOkLowLevel(LOG, "Equipped changed: On");

	    if (HeadsetEquippedChanged != null)
	    {
		HeadsetEquippedChanged(true);
	    }
	}
	
	private void spokes_ButtonPress(object sender, ButtonPressArgs e)
	{
	    Log.LogOkLowLevel(LOG, String.Format("spokes_ButtonPress. audioType = {0}, headsetButton = {1}, mute = {2}", e.audioType, e.headsetButton, e.mute));

		DeviceButtonEnum button = DeviceButtonEnum.Unknown;

		switch (e.headsetButton)
		{
			case Interop.Plantronics.DeviceHeadsetButton.HeadsetButton_Mute:
				// Milliseconds since the last accepted mute press. On the first press muteTime is
				// 0, so elapsed is huge and the press is accepted. After that the window is 1500
				// ms: a press 1000 ms later is ignored without moving muteTime, and one at 1600 ms
				// is accepted.
				long elapsed = (DateTime.Now.Ticks - muteTime) / TimeSpan.TicksPerMillisecond;
			
				if(firstMute)
				{
					waitms = 3000;
				} else {
					waitms = 1500;
				}
				if(elapsed < waitms)
				{
				    Log.LogWarningLowLevel(LOG, String.Format("spokes_ButtonPress. Event ignored. Time since mute button event {0} ms. Accepted after = {1} ms", elapsed, waitms));
				    return;
				}

				firstMute = false;
				button = DeviceButtonEnum.Mute;
				muteTime = DateTime.Now.Ticks;
				break;
			case Interop.Plantronics.DeviceHeadsetButton.HeadsetButton_Talk:
				button = DeviceButtonEnum.Hook;
				break;
			case Interop.Plantronics.DeviceHeadsetButton.HeadsetButton_VolumeUpHeld:
			case Interop.Plantronics.DeviceHeadsetButton.HeadsetButton_VolumeDownHeld:
			case Interop.Plantronics.DeviceHeadsetButton.HeadsetButton_MuteHeld:
				button = DeviceButtonEnum.Hold;
				break;
		}

	    // Buttons not matched above stay Unknown and are still raised.
	    Log.LogOkLowLevel(LOG, String.Format("plantronics_HeadsetButtonPressed, button = {0}, zyButton = {1}, Status = {2}", e.headsetButton, button, Status));

	    if (ButtonPressed != null)
		ButtonPressed(this, new ButtonEventArgs(button, true));
	}

	private void spokes_Detached(object sender, EventArgs e)
	{
	    Log.LogOkLowLevel(LOG, String.Format("plantronics_DeviceAttached, name = {0}, id = {1}", name, id));
	    // The driver leaves the adaptor before its name is cleared.
	    adaptor.RemoveDevice(this);
	    Name = "";
	}

	private void spokes_Attached(object sender, AttachedArgs e)
	{
	    // The name is set before AddDevice, so the adaptor sees it; id is not assigned here.
	    Name = e.m_device.ProductName;
	    int prodid = e.m_device.ProductId;
	    Log.LogOkLowLevel(LOG, String.Format("plantronics_DeviceAttached, name = {0}, id = {1}", Name, prodid));

	    adaptor.AddDevice(this);
	}
    
		public System.Guid ID
		{
			get { return id; }
			set { id = value; }
		}
	
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
   
		public DeviceStatusEnum Status
		{
			get { return status; }
			set { status = value; }
		}

		public string DisplayedInfo
		{
			get { return displayedInfo; }
			set { displayedInfo = value; }
		}

		private bool muted = false;
		/// <summary>
		/// The getter asks Spokes each time, while the setter pushes the value to Spokes; the muted
		/// field only keeps the last value set.
		/// </summary>
		public bool Muted
		{
			get
			{
				return spokes.GetMute();
			}
			set
			{
				muted = value;
				SetMute(muted);
			}
		}

		public void ToggleMuted()
		{
		}
        
		void IDeviceDriver.Lock()
		{
		}

		void IDeviceDriver.Unlock()
		{
		}

		void IDeviceDriver.StartRinging(int callId, string callInfo)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, "Start ringing " + callId);

		    spokes.IncomingCall(callId, callInfo);
		    incomingSentToHeadset = true;

		    // StopRinging acts only in this Ringing status, so a stop that comes after an answer
		    // does not end the call.
		    status = DeviceStatusEnum.Ringing;

		    SetMute(false);
		}

		void IDeviceDriver.StopRinging(int callId, Boolean forced)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, String.Format("Stop ringing callId = {0}, status = {1}, forced = {2}", callId, status, forced));

		    if (status == DeviceStatusEnum.Ringing)
		    {
			spokes.EndCall(callId);

			incomingSentToHeadset = false;
			status = DeviceStatusEnum.Idle;
		    }
		}

		void IDeviceDriver.SetBusy(int callId)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, String.Format("SetBusy, callId {0}, incomingSentToHeadset = {1}, status = {2}", callId, incomingSentToHeadset, status));

		    // A call that StartRinging did not announce, such as one answered elsewhere, is
		    // announced with empty info so AnswerCall has a call to act on.
		    if (!incomingSentToHeadset)
		    {
			spokes.IncomingCall(callId, "");
		    }

		    spokes.AnswerCall(callId);
		    SetMute(false);

		    incomingSentToHeadset = false;
		    status = DeviceStatusEnum.Busy;

		    // Wireless headsets also get their audio link opened, because answering alone does not
		    // route the audio.
		    if (spokes.DeviceCapabilities.IsWireless)
		    {
			spokes.ConnectAudioLinkToDevice(true);
		    }
		}
		
		void IDeviceDriver.SetIdle(int callId)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, "Set idle " + callId);
		    spokes.EndCall(callId);

		    incomingSentToHeadset = false;
		    status = DeviceStatusEnum.Idle;
		}

		void IDeviceDriver.SetHold(int callId)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, "Set hold");
		    // Hold is done by muting the headset, and the status is set to Muted rather than a
		    // separate hold state.
		    SetMute(true);
		    status = DeviceStatusEnum.Muted;
		}

		void IDeviceDriver.SetResume(int callId)
		{
		    callId = 1; // Wrong in Spokes, so need to set to 1
		    Log.LogOkLowLevel(LOG, "Set resume");
		    SetMute(false);
		    status = DeviceStatusEnum.Busy;
		}

		void IDeviceDriver.SetDisplayedInfo(string pCallerInfo)
		{
		}

		
		private void SetMute(bool mute)
		{
		    Log.LogOkLowLevel(LOG, String.Format("SetMute. mute = {0}", mute));
		    spokes.SetMute(mute);
		}

		public void AnswerMobile()
		{
		    spokes.AnswerMobileCall();
		}

		public void TerminateCall(int callId)
		{
		    Log.LogOkLowLevel(LOG, String.Format("TerminateCall. callId = {0}", callId));
		    // Unlike the driver methods above, this uses the callId as given; clearing Muted also
		    // unmutes the headset in Spokes.
		    spokes.EndCall(callId);
		    Muted = false;
		}

		public void PrepareOutgoingCall(int callId)
		{
		    Log.LogOkLowLevel(LOG, String.Format("PrepareOutgoingCall. callId = {0}", callId));
		    // An outgoing call is announced to Spokes only while the driver is Idle; otherwise the
		    // call is ignored.
		    if (status == DeviceStatusEnum.Idle)
		    {
			spokes.OutgoingCall(callId, "");
		    }
		}

		void DebugLogger.DebugPrint(string methodname, string str)
		{
		    // Spokes debug output is logged under its own identifier, apart from this driver's
		    // LOG.
		    Log.LogOkLowLevel("PlantronicsWrapper", methodname + ": " + str);
		}
    }
}
