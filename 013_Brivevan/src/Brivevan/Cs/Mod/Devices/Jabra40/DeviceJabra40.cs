/*
 * Adapts a Jabra SDK headset to the application's IDeviceDriver contract. Call-control methods
 * push ringer, hook and mute states to the SDK device, set Status and usually raise StatusUpdated.
 * Button reports from the SDK arrive through OnButtonEvent, which updates line-busy and mute
 * state, maps the SDK button to a DeviceButtonEnum and raises ButtonPressed. A one-shot timer
 * shared by these paths blocks button forwarding for one second after forced or status-changing
 * calls. Device must be assigned before any call-control method runs; most methods catch
 * exceptions and report them through ErrorOccured instead of throwing.
 */
using System;
using JabraSDK;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Jabra40
{
	public class DeviceJabra40 : IDeviceDriver
	{
		#region Declarations
		const string logId = "DeviceJabra40";
		/// <summary>
		/// Length in milliseconds of the window during which button events are not forwarded after
		/// BeginHideButtonEvents starts the timer.
		/// </summary>
		private const int WAITING_TIME = 1 * 1000;
		/// <summary>
		/// Maximum number of characters kept in DisplayedInfo; CheckCallerInfoLength cuts longer
		/// caller strings to this length.
		/// </summary>
		private const int MAX_CAR_DISPLAY = 34;

		private System.Timers.Timer hidetimer;

		private string _name;
		private Guid _id;
		private DeviceStatusEnum _status;
		private JabraSDK.IDevice _device;
		/// <summary>
		/// Status recorded at the previous BeginHideButtonEvents call; a difference from the
		/// current Status starts a suppression window.
		/// </summary>
		private DeviceStatusEnum prevStatus;

        public JabraSDK.IDevice Device
        {
            get { return _device; }
            set
            {
                _device = value;
            }
        }

		public DeviceJabra40()
		{
			hidetimer = new System.Timers.Timer();
			// With AutoReset off, each Start produces a single Elapsed, which re-enables button
			// forwarding once. System.Timers.Timer raises Elapsed on a thread-pool thread, so
			// _canSendButtonsEvents is written from a thread other than the caller's.
			hidetimer.AutoReset = false;
			hidetimer.Elapsed += new System.Timers.ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(hidetimer_Elapsed));
			hidetimer.Interval = WAITING_TIME;
			Log.LogOkLowLevel(logId, "DeviceJabra40. hidetimer set");
		}

        public event StatusEventHandler StatusUpdated;
		public event ButtonEventHandler ButtonPressed;
		public event ErrorEventHandler ErrorOccured;
		public event HeadsetLocationChanged HeadsetLocationChanged;
		public event HeadsetEquippedChanged HeadsetEquippedChanged;
		public event MobileCallStateChanged MobileCallStateChanged;
		#endregion

		#region IDevice properties
        #region IDevice items

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public DeviceStatusEnum Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Defaults to true, so Unlock talks to the SDK device unless Attached is set to false
		/// first.
		/// </summary>
		private bool attached = true;

		public bool Attached
		{
			get { return attached; }
			set { attached = value; }
		}

		// text display
        private string _displayedInfo;

		public string DisplayedInfo
		{
			get { return _displayedInfo; }
			set
			{
				{
					_displayedInfo = value;
				}
			}
		}

		private bool muted;

		public bool Muted
		{
			get
			{
				Log.LogOkLowLevel(logId, string.Format("Muted (get). muted = {0}", muted));
				return muted;
			}
			// Every assignment is sent to the headset, even when the value is unchanged; a null
			// Device throws here.
			set
			{
				{
					muted = value;
					Log.LogOkLowLevel(logId, string.Format("Muted _device.SetMicrophoneMuted({0})", value));
					Device.SetMicrophoneMuted(value);
				}
			}
		}

		public void ToggleMuted()
		{
		}

		private bool lineBusy;


		/// <summary>
		/// Only button reports update this value; the class reads it in log messages alone.
		/// </summary>
		private bool LineBusy
		{
			get { return lineBusy; }
			set
			{
				lineBusy = value;
			}
		}
		#endregion
		#endregion

		#region IDevice methods
		/// <summary>
		/// Resets the headset to on-hook, ringer off and unmuted, and sets Status to Idle, but
		/// raises no StatusUpdated, unlike Unlock.
		/// </summary>
		public void Lock()
		{
			try
			{
				Log.LogOkLowLevel(logId, "Lock.");
				Device.Lock();
				Device.SetHookState(false);
				Log.LogOkLowLevel(logId, string.Format("Lock. _device.SetHookState(false), LineBusy = {0}", LineBusy));
				Device.SetHookState(false);
				Log.LogOkLowLevel(logId, "Lock. _device.SetRinger(false)");
				Device.SetRinger(false);
				Muted = false;
				DisplayedInfo = string.Empty;
				Status = DeviceStatusEnum.Idle;
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		public void Unlock()
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("UnLock. Attached = {0}", Attached));
				// A detached headset gets no SDK calls; only the local state is reset.
				if (Attached)
				{
					Log.LogOkLowLevel(logId, string.Format("UnLock. _device.SetHookState(false), LineBusy = {0}", LineBusy));
					Device.Unlock();
					Device.SetHookState(false);
					Log.LogOkLowLevel(logId, "UnLock. _device.SetRinger(false)");
					Device.SetRinger(false);
					Muted = false;
				}
				else
				{
					// Writes the field directly because the Muted setter would call
					// Device.SetMicrophoneMuted on a headset that is not attached.
					muted = false;
				}
				DisplayedInfo = string.Empty;
				Status = DeviceStatusEnum.Unavailable;

				if (StatusUpdated != null)
				{
					StatusUpdated(this, new StatusEventArgs());
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}

		public void StartRinging(int callId, string callInfo)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("StartRinging, callId = {0}", callId));
				// Runs before Status becomes Ringing, so the check compares prevStatus with the
				// status the call arrives in, not with Ringing.
				BeginHideButtonEvents(false);

				Muted = false;
				if (Log.EnableExtendedLog)
				{
					Log.LogOkLowLevel(logId, string.Format("StartRinging, _device.SetRinger(true), callId = {0}, Status = {1}, LineBusy = {2}",
						callId, Status, LineBusy));
				}
				Device.SetRinger(true);
				Status = DeviceStatusEnum.Ringing;

				if (StatusUpdated != null)
				{
					StatusUpdated(this, new StatusEventArgs());
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}

		/// <summary>
		/// Without forced, only the suppression check runs; the ringer, Status and StatusUpdated
		/// stay untouched.
		/// </summary>
		public void StopRinging(int callId, bool forced = false)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("StopRinging, callId = {0}, Status = {1}, forced = {2}, LineBusy = {3}", callId, Status, forced,
					LineBusy));
				BeginHideButtonEvents(false);
				if (forced)
				{
					if (Log.EnableExtendedLog)
					{
						Log.LogOkLowLevel(logId, string.Format(
							"StopRinging, _device.SetRinger(false), callId = {0}, Status = {1}", callId, Status));
					}
					Device.SetRinger(false);
					Status = DeviceStatusEnum.Idle;
					if (StatusUpdated != null)
					{
						StatusUpdated(this, new StatusEventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		public void SetBusy(int callId)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("SetBusy (stop ringing), callId = {0}", callId));
				// Forced, so button reports are blocked for one second whatever the current
				// status.
				BeginHideButtonEvents(true);
				if (Log.EnableExtendedLog)
				{
					Log.LogOkLowLevel(logId, string.Format("SetBusy. _device.SetHookState(true), callId = {0}, Status = {1}, LineBusy = {2}",
						callId, Status, LineBusy));
				}
				Device.SetHookState(true);
				Muted = false;
				Status = DeviceStatusEnum.Busy;
				if (StatusUpdated != null)
				{
					StatusUpdated(this, new StatusEventArgs());
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}

		}
		public void SetIdle(int callId)
		{
			try
			{
				// While ringing, SetIdle does nothing; ringing ends only through StopRinging with
				// forced, SetResume, Lock, Unlock or TerminateCall.
				switch (Status)
				{
					case DeviceStatusEnum.Ringing:
						{
							if (Log.EnableExtendedLog)
							{
								Log.LogOkLowLevel(logId, string.Format(
									"SetIdle, Nothing done, callId = {0}, Status = {1}",
									callId, Status));
							}
							break;
						}
					default:
						{
							Log.LogOkLowLevel(logId, string.Format("SetIdle, callId = {0}, Device name = {1}", callId, Device.Name));
							BeginHideButtonEvents(true);
							if (Log.EnableExtendedLog)
							{
								Log.LogOkLowLevel(logId, string.Format(
									"SetIdle, _device.SetHookState(false), callId = {0}, Status = {1}, LineBusy = {2}",
									callId, Status, LineBusy));
							}
							Device.SetHookState(false);
							Status = DeviceStatusEnum.Idle;
							if (StatusUpdated != null)
							{
								StatusUpdated(this, new StatusEventArgs());
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		public void SetHold(int callId)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("SetHold, callId = {0}, _canSendButtonsEvents = {1}, LineBusy = {2}", callId, _canSendButtonsEvents, LineBusy));
				// During a suppression window the hold request is dropped, not deferred, so Status
				// and mute stay as they were.
				if (_canSendButtonsEvents)
				{
					BeginHideButtonEvents(false);

					Muted = true;
					// Hold is shown as a muted microphone and the Muted status.
					Status = DeviceStatusEnum.Muted;
					if (StatusUpdated != null)
					{
						StatusUpdated(this, new StatusEventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		public void SetResume(int callId)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("SetResume (stop ringing), callId = {0}, _canSendButtonsEvents = {1}, LineBusy = {2}", callId, _canSendButtonsEvents, LineBusy));
				// Same gate as SetHold: inside the one-second window the resume request is
				// ignored.
				if (_canSendButtonsEvents)
				{
					BeginHideButtonEvents(false);
					if (Log.EnableExtendedLog)
					{
						Log.LogOkLowLevel(logId, string.Format(
							"SetResume (stop ringing), _device.SetRinger(false), callId = {0}, Status = {1}",
							callId, Status));
					}
					Device.SetRinger(false);
					Muted = false;
					Status = DeviceStatusEnum.Busy;
					if (StatusUpdated != null)
					{
						StatusUpdated(this, new StatusEventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		/// <summary>
		/// Display caller information
		/// </summary>
		public void SetDisplayedInfo(string pCallerInfo)
		{
			try
			{
				Log.LogOkLowLevel(logId, string.Format("SetDisplayedInfo. Status = {0}, LineBusy = {1}, DisplayedInfo = {2}", Status, LineBusy, DisplayedInfo));
                // Only the stored text changes; no text is sent to the SDK device here.
                DisplayedInfo = CheckCallerInfoLength(pCallerInfo);
                BeginHideButtonEvents(false);
            }
			catch (Exception ex)
			{
				if (ErrorOccured != null)
				{
					ErrorOccured(new DeviceException(ex, GetType()));
				}
			}
		}
		public void AnswerMobile()
		{
		}
		public void TerminateCall(int callId)
		{
			// Unlike the other call-control methods, this one has no try block, so SDK exceptions
			// reach the caller, and Status is left unchanged.
			Log.LogOkLowLevel(logId, string.Format("TerminateCall. _device.SetHookState(false), callId = {0}, LineBusy = {1}", callId, LineBusy));
			Device.SetHookState(false);
			Log.LogOkLowLevel(logId, string.Format("TerminateCall. _device.SetRinger(false), callId = {0}", callId));
			Device.SetRinger(false);
			Muted = false;
		}
		public void PrepareOutgoingCall(int callId)
		{
			Log.LogOkLowLevel(logId, string.Format("PrepareOutgoingCall. callId = {0}", callId));
		}

		#endregion

		#region Additionnal methods

		public override string ToString()
		{
			// An empty Name falls back to the ID; a null Name is returned as null because it does
			// not equal string.Empty.
			return Name == string.Empty ? ID.ToString() : Name;
		}

        #endregion

        #region Local Methods
        /// <summary>
        /// False while a suppression window is open; BeginHideButtonEvents clears it and the
        /// timer's Elapsed handler sets it back.
        /// </summary>
        private bool _canSendButtonsEvents = true;

        /// <summary>
        /// Local state (LineBusy, Muted) is updated for every report, even during suppression; only
        /// the ButtonPressed forwarding and what follows it are gated.
        /// </summary>
        public void OnButtonEvent(JabraSDK.IDevice pDevice, ButtonId pButton, bool pValue)
        {
            Log.LogOkLowLevel(logId, string.Format("OnButtonEvent, pButton = {0}, pValue = {1}, _canSendButtonsEvents = {2}, LineBusy = {3}", pButton, pValue, _canSendButtonsEvents, LineBusy));
            if (pButton == ButtonId.LineBusy)
            {
                LineBusy = pValue;
            }
            else if (pButton == ButtonId.Mute)
            {
                // Every Mute report flips the state and sends it to the headset, whatever pValue
                // says; two reports in a row leave the microphone as it started.
                Muted = !Muted;
            }
            if (ButtonPressed != null && _canSendButtonsEvents)
            {
                DeviceButtonEnum deviceButton = ConvertButtonEvents(pButton, pValue);
                Log.LogOkLowLevel(logId, string.Format("OnButtonEvent, pButton = {0}, deviceButton = {1}", pButton, deviceButton));
                if (deviceButton != DeviceButtonEnum.Unknown)
                {
                    if (deviceButton == DeviceButtonEnum.Mute)
                    {
						// Mute is forwarded with the resulting mute state rather than pValue, so
						// listeners get the state after the toggle.
						ButtonPressed(this, new ButtonEventArgs(deviceButton, Muted));
					}
					else
                    {
                        ButtonPressed(this, new ButtonEventArgs(deviceButton, pValue));
                    }
                    // A forwarded on-hook report resets Status to Idle and unmutes, after the
                    // ButtonPressed handlers have already run.
                    if (pButton == ButtonId.OffHook && pValue == false)
                    {
                        Status = DeviceStatusEnum.Idle;
                        Log.LogOkLowLevel(logId, string.Format("OnButtonEvent, Set Status = {0}", Status));
                        Muted = false;
                    }
                }
                // These reports map to Unknown and are not forwarded, but they still open a forced
                // suppression window.
                if (pButton == ButtonId.LineBusy || pButton == ButtonId.VolumeNormal)
                {
					BeginHideButtonEvents(true);
                }
            }
        }

		private void BeginHideButtonEvents(bool forceHide=false)
		{
			if (Log.EnableExtendedLog)
			{
				Log.LogOkLowLevel(logId, string.Format("BeginHideButtonEvents, forceHide = {0}, Status = {1}, prevstatus = {2}", forceHide, Status, prevStatus));
			}
			// Example: Status Busy with prevStatus Idle opens a window; Ringing always opens one;
			// Idle with prevStatus Idle and forceHide false leaves the flag and timer as they are.
			if (forceHide || (prevStatus != Status) || Status==DeviceStatusEnum.Ringing)
			{
				_canSendButtonsEvents = false;
				// Stop then Start restarts the full 1000 ms window even if one was already
				// running.
				hidetimer.Stop();
				hidetimer.Start();
			}
			prevStatus = Status;
		}
		#region Timers
		private void hidetimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_canSendButtonsEvents = true;
		}
		#endregion
		private DeviceButtonEnum ConvertButtonEvents(ButtonId pButtonEvent, bool pValue)
        {
            switch (pButtonEvent)
            {
                case ButtonId.OffHook:
					Log.LogOkLowLevel(logId, string.Format("ConvertButtonEvents. OffHook pValue = {0}, Status = {1}", pValue, Status));
					// While ringing, an on-hook report becomes Unknown, so OnButtonEvent neither
					// forwards it nor resets Status to Idle.
					if (pValue == false && Status == DeviceStatusEnum.Ringing)
					{

						Log.LogOkLowLevel(logId, "ConvertButtonEvents. OffHook event rejected");
						return DeviceButtonEnum.Unknown;
					}

					return DeviceButtonEnum.Hook;

                case ButtonId.Hold:
                    return DeviceButtonEnum.Hold;
                
				case ButtonId.Mute:
                    return DeviceButtonEnum.Mute;

				case ButtonId.VolumeNormal:
					return DeviceButtonEnum.Unknown;

				// The hook-switch button is reported to listeners as a Reject press.
				case ButtonId.HookSwitchOnOff:
					return DeviceButtonEnum.Reject;

				case ButtonId.LineBusy:
					// Repeats the assignment OnButtonEvent already made for this button.
					LineBusy = pValue;
					return DeviceButtonEnum.Unknown;

				default:
                    return DeviceButtonEnum.Unknown;
            }
        }
        #region JAB-155
        /// <summary>
        /// Check for possible caller info length.
        /// </summary>
        private string CheckCallerInfoLength(string pCallerInfo)
        {
            string lInfo = string.Empty;
            try
            {
                // Example: a 40-character string returns its first 34 characters, and an empty
                // string is returned unchanged. A null input passes the first test and throws on
                // Length; the catch raises ErrorOccured and string.Empty is returned.
                if (pCallerInfo != string.Empty && pCallerInfo.Length > MAX_CAR_DISPLAY)
                {
                    lInfo = pCallerInfo.Substring(0, MAX_CAR_DISPLAY);
                }
                else
                {
                    lInfo = pCallerInfo;
                }
            }
            catch (Exception ex)
            {
                if (ErrorOccured != null)
                {
                    ErrorOccured(new DeviceException(ex, GetType()));
                }
            }
            return lInfo;
        }

        #endregion 
        #endregion Local Methods
    }
}
