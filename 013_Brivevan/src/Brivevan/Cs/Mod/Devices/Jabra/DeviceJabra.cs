/*
 * Adapts one headset, reached through the IDevice in Device, to the IDeviceDriver interface.
 * Call-control commands (ring, busy, idle, hold, resume, caller text) set the device's ringer,
 * hook, mute and caller ID, record a status and raise StatusUpdated. Lock registers callbacks, and
 * through them the device's button presses come back via OnButtonEvent, are mapped to
 * DeviceButtonEnum and are raised as ButtonPressed. Each command may open a one-second window in
 * which button presses are dropped, so a press caused by the command itself is not reported as
 * new. Device must be set before Lock or any command; exceptions are raised through ErrorOccured
 * instead of being thrown.
 */
using ValmeRen;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Jabra
{
    using System;

    public class DeviceJabra : IDeviceDriver
    {
        private const string logId = nameof(DeviceJabra);
        public event StatusEventHandler StatusUpdated;

        public event ButtonEventHandler ButtonPressed;

        public event ErrorEventHandler ErrorOccured;

        public event HeadsetLocationChanged HeadsetLocationChanged;

        public event HeadsetEquippedChanged HeadsetEquippedChanged;

        public event MobileCallStateChanged MobileCallStateChanged;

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


        /// <summary>
        /// Interval, in milliseconds, of the one-shot timer that ends a button-suppression window
        /// opened by BeginHideButtonEvents.
        /// </summary>
        const int WAITING_TIME = 1000;
        /// <summary>
        /// Longest caller text, in characters, that CheckCallerInfoLength lets through to the
        /// device; longer text is cut to this length.
        /// </summary>
        const int MAX_CAR_DISPLAY = 34;

        private System.Timers.Timer hidetimer;

        


	    /// <summary>
	    /// While false, OnButtonEvent drops every press; BeginHideButtonEvents clears it and only
	    /// hidetimer_Elapsed sets it back.
	    /// </summary>
	    bool _canSendButtonsEvents = true;

        public DeviceJabra()
        {
            hidetimer = new System.Timers.Timer();
            // AutoReset false makes the timer fire once per Start, so each suppression window ends
            // exactly once. No device is touched here, so Device can be assigned after
            // construction.
            hidetimer.AutoReset = false;

            hidetimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(hidetimer_Elapsed);

            hidetimer.Interval = WAITING_TIME;

            Log.LogOkLowLevel(logId, "DeviceJabra. hidetimer set");
        }

        

        public DeviceStatusEnum Status
        {
            get { return _status; }

            set { _status = value; }
        }

        /// <summary>
        /// Does nothing if the device already reports itself locked, and then no StatusUpdated is
        /// raised. The callbacks are registered before locking is attempted, so they stay
        /// registered even if Lock returns false while the status stays unchanged.
        /// </summary>
        public void Lock()
        {
            try
            {
                if (!_device.Locked)
                {
                    _device.SetButtonEventHandler(
                        new ValmeRen.ButtonEventHandler(this.OnButtonEvent));
                    if (_device.AreStateEventsSupported())
                        _device.SetStateEventHandler(
                            new StateEventHandler(this.OnStateEvent));

                    if (_device.Lock())
                    {
                        Log.LogOkLowLevel(logId, $"Lock. Device locked. SetRinger(false)");
                        // Clearing ringer, mute and hook puts the device in a known state that
                        // matches the Idle status set below.
                        _device.SetRinger(false);
                        Muted = false;
                        _device.SetHookState(false);

                        _displayedInfo = string.Empty;
                        _status = DeviceStatusEnum.Idle;
                        StatusUpdated?.Invoke(this, new StatusEventArgs());

                       
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        /// <summary>
        /// Unlike Lock, this runs whether or not the device is locked. Outputs are reset while
        /// still locked, then the callbacks are removed, so no button or state event arrives after
        /// the status becomes Unavailable.
        /// </summary>
        public void Unlock()
        {
            try
            {
                Log.LogOkLowLevel(logId, $"UnLock device");

                _device.SetRinger(false);
                Muted = false;
                _device.SetHookState(false);

                _device.Unlock();

                _device.ClearButtonEventHandler();
                if (_device.AreStateEventsSupported())
                    _device.ClearStateEventHandler();


                _displayedInfo = string.Empty;
                _status = DeviceStatusEnum.Unavailable;
                StatusUpdated?.Invoke(this, new StatusEventArgs());                
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        public void StartRinging(int callId, string callInfo)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"StartRinging, callId = {callId}");
                BeginHideButtonEvents();
                // The text is only present if SetDisplayedInfo stored some earlier; text set later
                // while ringing is pushed by SetDisplayedInfo itself.
                if (_displayedInfo != string.Empty && _device.IsCallerIdSupported())
                {
                    _device.SetRinger(true, _displayedInfo);
                }
                else
                {
                    _device.SetRinger(true);
                }

                _status = DeviceStatusEnum.Ringing;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        /// <summary>
        /// Only the ringer changes; the hook and mute are left as they were.
        /// </summary>
        public void StopRinging(int callId)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"StopRinging, callId = {callId}");
                BeginHideButtonEvents();
                _device.SetRinger(false);
                _status = DeviceStatusEnum.Idle;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        public void SetBusy(int callId)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"SetBusy (stop ringing), callId = {callId}");

                // forceHide opens the suppression window even when the status has not changed, so
                // a hook event the device raises as it goes off-hook within WAITING_TIME is
                // dropped instead of being sent as a second answer.
                BeginHideButtonEvents(true);

                if (_displayedInfo != string.Empty && _device.IsCallerIdSupported())
                {
                    _device.SetCallerId(_displayedInfo);
                }

                _device.SetRinger(false);
                Muted = false;
                _device.SetHookState(true);

                _status = DeviceStatusEnum.Busy;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        public void SetIdle(int callId)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"SetIdle, callId = {callId}");
                BeginHideButtonEvents();
                Muted = false;
                _device.SetHookState(false);
                _status = DeviceStatusEnum.Idle;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        /// <summary>
        /// Hold is modelled only by muting the microphone and reporting Muted; the hook stays as it
        /// was and the ringer is untouched.
        /// </summary>
        public void SetHold(int callId)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"SetHold, callId = {callId}");

                BeginHideButtonEvents();
                Muted = true;
                _status = DeviceStatusEnum.Muted;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        /// <summary>
        /// The hook is not set here, so it stays as SetBusy or SetHold left it; only the ringer and
        /// mute are cleared before Busy is reported.
        /// </summary>
        public void SetResume(int callId)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"SetResume (stop ringing), callId = {callId}");

                BeginHideButtonEvents();

                _device.SetRinger(false);
                Muted = false;

                _status = DeviceStatusEnum.Busy;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        string _displayedInfo;

        /// <summary>
        /// Stores the cut text without changing the status or raising StatusUpdated. While Ringing
        /// the ring is re-sent carrying the text; in any other status the text goes out as caller
        /// ID. Devices without caller-ID support keep it only for later StartRinging or SetBusy
        /// calls.
        /// </summary>
        public void SetDisplayedInfo(string pCallerInfo)
        {
            try
            {
                Log.LogOkLowLevel(logId, $"SetDisplayedInfo. status = {_status}");

                BeginHideButtonEvents();

                _displayedInfo = CheckCallerInfoLength(pCallerInfo);

                switch (_status)
                {
                    case DeviceStatusEnum.Ringing:
                        if (_device.IsCallerIdSupported())
                            _device.SetRinger(true, _displayedInfo);
                        break;

                    default:
                        if (_device.IsCallerIdSupported())
                            _device.SetCallerId(_displayedInfo);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }
        }

        public string DisplayedInfo
        {
            get { return _displayedInfo; }
            set { _displayedInfo = value; }
        }


        bool muted;

        /// <summary>
        /// Every assignment is pushed to the device, even an unchanged value, so Device must be
        /// set. Commands call this inside their try blocks, but ToggleMuted does not, so its
        /// exceptions reach the caller.
        /// </summary>
        public bool Muted
        {
            get { return muted; }
            set
            {
                Log.LogOkLowLevel(logId, $"Muted begin");
                muted = value;
                _device.SetMicrophoneMute(muted);
                Log.LogOkLowLevel(logId, $"Muted. muted set to { muted}");
            }
        }

        public void ToggleMuted()
        {
            Muted = !Muted;
        }

        public void AnswerMobile()
        {
        }

        public override string ToString()
        {
            return Name != string.Empty ? Name : ID.ToString();
        }

        /// <summary>
        /// Reached through the handler that Lock registers. A press is dropped when nobody
        /// subscribes, while a suppression window is open, or when it maps to Unknown.
        /// </summary>
        private void OnButtonEvent(IDevice pDevice, ButtonEvent pButton, bool pValue)
        {
            Log.LogOkLowLevel(logId, $"OnButtonEvent, pButton = {pButton}, _canSendButtonsEvents = {_canSendButtonsEvents}");

            if (ButtonPressed != null && _canSendButtonsEvents)
            {
                DeviceButtonEnum deviceButton = ConvertButtonEvents(pButton, pValue);                 

                Log.LogOkLowLevel(logId, $"OnButtonEvent, pButton = {pButton}, deviceButton = {deviceButton}");

                if (deviceButton != DeviceButtonEnum.Unknown)
                {
                    ButtonPressed(this, new ButtonEventArgs(deviceButton));
                }
            }
        }


        /// <summary>
        /// Status seen at the previous BeginHideButtonEvents call; it starts as the enum default.
        /// </summary>
        private DeviceStatusEnum prevStatus;

        /// <summary>
        /// Callers run this before they change _status, so it compares the status at this command
        /// with the status at the previous command. Example: after SetIdle, _status is Idle and
        /// prevStatus is Busy, so StartRinging sees a change and opens a window; a second SetIdle
        /// then sees Idle twice and opens none. Ringing always opens one.
        /// </summary>
        private void BeginHideButtonEvents(bool forceHide = false)
        {
	        if(Log.EnableExtendedLog)
		        Log.LogOkLowLevel(logId, $"BeginHideButtonEvents, forceHide = {forceHide}, _status = {_status}, prevstatus = {prevStatus}");
            if (forceHide || prevStatus!=_status || _status == DeviceStatusEnum.Ringing)
            {
                _canSendButtonsEvents = false;
                // Stop then Start restarts the full interval, so a series of commands keeps
                // buttons hidden until WAITING_TIME after the last one.
                hidetimer.Stop();
                hidetimer.Start();
            }

            // bug #10060 - if accepting the call by pick up the handset, the statechange event is fired.
            // This event is turned into a hook pressed event which results in that the accept command is send twice
            // Therefore changing hidetime2r to only be setting if  status is changing
            prevStatus = _status;
        }


        private void hidetimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _canSendButtonsEvents = true;
        }

        /// <summary>
        /// Only an unlock-state change with a true value is handled. It marks the driver
        /// Unavailable but does not unlock or clear callbacks; all other states are ignored.
        /// </summary>
        private void OnStateEvent(IDevice pDevice, State pState, bool pValue)
        {
            if (pState == State.STATE_CHANGE_UNLOCK && pValue)
            {
                Log.LogOkLowLevel(logId, $"OnStateEvent. Name = {pDevice.Name}, pState = {pState},  pValue = {pValue}");

                _status = DeviceStatusEnum.Unavailable;
                StatusUpdated?.Invoke(this, new StatusEventArgs());
                
            }
        }

        #region privates

        private DeviceButtonEnum ConvertButtonEvents(ButtonEvent pButtonEvent, bool pValue)
        {
            switch (pButtonEvent)
            {
                // A dongle press counts as Hook only while the microphone is unmuted; while muted,
                // including on hold, it maps to Unknown and is dropped.
                case ButtonEvent.BUTTON_EVENT_DONGLE:
                    return muted ? DeviceButtonEnum.Unknown : DeviceButtonEnum.Hook;
                case ButtonEvent.BUTTON_EVENT_HOOK:
                    return DeviceButtonEnum.Hook;
                case ButtonEvent.BUTTON_EVENT_MUTE:
                    return DeviceButtonEnum.Mute;
                case ButtonEvent.BUTTON_EVENT_REJECT:
                    return DeviceButtonEnum.Reject;
                default:
                    return DeviceButtonEnum.Unknown;
            }
        }

        /// <summary>
        /// Example: 40-character text returns its first 34 characters, and 34 or fewer are returned
        /// unchanged. A null argument throws on Length, is reported through ErrorOccured, and the
        /// empty string is returned.
        /// </summary>
        private string CheckCallerInfoLength(string pCallerInfo)
        {
            string result = string.Empty;

            try
            {
                if (pCallerInfo != string.Empty && pCallerInfo.Length > MAX_CAR_DISPLAY)
                {
                    result = pCallerInfo.Substring(0, MAX_CAR_DISPLAY);
                }
                else
                {
                    result = pCallerInfo;
                }
            }
            catch (Exception ex)
            {
                ErrorOccured?.Invoke(new DeviceException(ex, GetType()));
            }

            return result;
        }

        #endregion privates

        string _name;
        Guid _id;

        DeviceStatusEnum _status;

        /// <summary>
        /// Assigned by JabraDriver when the device attaches; every command and the Muted setter
        /// dereference it.
        /// </summary>
        IDevice _device;

        public IDevice Device
        {
            get { return _device; }

            set { _device = value; }
        }
    }
}
