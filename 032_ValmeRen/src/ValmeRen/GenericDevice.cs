/*
 * Wraps devices opened through the JabraDeviceAPI service behind the IDevice interface. Softphone
 * call state is turned into LED and ringer parameter writes, and device parameter-change events
 * are turned into button and state callbacks. DeviceServiceConnector connects to the service. On
 * each attach it opens the device, picks a wrapper class by product id, adds it to a shared list
 * and hands it to the client's attach delegate; on detach it removes the wrapper by handle.
 * GenericDevice caches the mute, ring, hook and lock flags and holds the two client handlers, and
 * its subclasses override the ringer and LED methods, adding timers that repeat ringer writes or
 * blink LEDs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using JabraDeviceAPI;

namespace ValmeRen
{
    class GenericDevice : IDevice
    {
        #region Fields
        /// <summary>
        /// Half-period in milliseconds of the LED blink timers in GN2100 and GN8120; each tick
        /// toggles the LED, so one on/off cycle takes 600 ms.
        /// </summary>
        protected const int LED_FLASH_INTERVAL = 300;

        /// <summary>
        /// Cached flags set by the Set* methods and by Lock/Unlock, not read back from the device;
        /// OnHookSwitchEvent and the subclasses use them to derive event values and LED states.
        /// </summary>
        private bool isMuted = false;
        private bool isRinging = false;
        private bool isOffHook = false;
        private bool isLocked = false;
        /// <summary>
        /// Client callbacks, invoked by the On* methods after a null check, so events that arrive
        /// while a handler is unset are dropped.
        /// </summary>
        private ButtonEventHandler buttonEventHandler = null;
        private StateEventHandler stateEventHandler = null;

        /// <summary>
        /// Protected so that subclass timer callbacks can write parameters directly.
        /// </summary>
        protected JabraDeviceAPI.Device device;
        #endregion

        #region Properties
        public int DeviceHandle { get { return device.DeviceHandle; } }
        public string ProductId { get { return device.ProductId; } }

        public string Name { get { return device.ProductName; } }
        /// <summary>
        /// Returns an empty string instead of reading the device when the parameter is not
        /// supported.
        /// </summary>
        public string AudioDeviceName
        {
            get
            {
                if (device.IsParameterSupported(GNDeviceParameters.AUDIO_DEVICE_NAME))
                    return device.GetStringParameter(GNDeviceParameters.AUDIO_DEVICE_NAME);
                else
                    return "";
            }
        }
        public string FirmwareVersion { get { return device.FirmwareVersion; } }
        /// <summary>
        /// Same pattern as AudioDeviceName, reading FIRE_ALARM_NUMBER.
        /// </summary>
        public string HotKeyNumber
        {
            get
            {
                if (device.IsParameterSupported(GNDeviceParameters.FIRE_ALARM_NUMBER))
                    return device.GetStringParameter(GNDeviceParameters.FIRE_ALARM_NUMBER);
                else
                    return "";
            }
        }
        public bool Muted { get { return isMuted; } }
        public bool Ringing { get { return isRinging; } }
        public bool OffHook { get { return isOffHook; } }
        public bool Locked { get { return isLocked; } }
        #endregion

        #region Construction
        /// <summary>
        /// The listener is registered at construction, so any event delivered before
        /// SetButtonEventHandler or SetStateEventHandler is called finds a null handler and is
        /// discarded.
        /// </summary>
        public GenericDevice(JabraDeviceAPI.Device device)
        {
            this.device = device;
            device.SetParameterEventListener(OnParameterChanged);
        }
        #endregion

        #region Public methods
        public void SetButtonEventHandler(ButtonEventHandler buttonEventHandler)
        {
            this.buttonEventHandler = buttonEventHandler;
        }

        public void ClearButtonEventHandler()
        {
            buttonEventHandler = null;
        }

        public void SetStateEventHandler(StateEventHandler stateEventHandler)
        {
            this.stateEventHandler = stateEventHandler;
        }

        public void ClearStateEventHandler()
        {
            stateEventHandler = null;
        }

        /// <summary>
        /// Updates the cache first, then lights LED_OFF_HOOK if it is supported and falls back to
        /// LED_ON_LINE; with neither supported only the cache changes, which OnHookSwitchEvent
        /// still relies on to derive release-style hook results.
        /// </summary>
        public virtual void SetHookState(bool offHook)
        {
            isOffHook = offHook;
            if (device.IsParameterSupported(GNDeviceParameters.LED_OFF_HOOK))
            {
                Trace.WriteLine(String.Format("To {0}: LED_OFF_HOOK={1}", device.ProductId, offHook));
                device.SetParameter(GNDeviceParameters.LED_OFF_HOOK, offHook);
            }
            else if (device.IsParameterSupported(GNDeviceParameters.LED_ON_LINE))
            {
                Trace.WriteLine(String.Format("To {0}: LED_ON_LINE={1}", device.ProductId, offHook));
                device.SetParameter(GNDeviceParameters.LED_ON_LINE, offHook);
            }
        }

        /// <summary>
        /// A request equal to the cached state sends nothing, so repeated calls cause no writes;
        /// unlike SetHookState, the cache only changes on a real change.
        /// </summary>
        public virtual void SetMicrophoneMute(bool muted)
        {
            if (this.Muted != muted)
            {
                isMuted = muted;
                if (device.IsParameterSupported(GNDeviceParameters.LED_MICROPHONE_MUTE))
                {
                    Trace.WriteLine(String.Format("To {0}: LED_MICROPHONE_MUTE={1}", device.ProductId, muted));
                    device.SetParameter(GNDeviceParameters.LED_MICROPHONE_MUTE, muted);
                }
            }
        }

        /// <summary>
        /// With in-band ringing enabled only LED_RING is used; otherwise TEL_RINGER is preferred
        /// and LED_RING is the fallback. Example: a device supporting both, with in-band ringing
        /// off, gets only TEL_RINGER=true.
        /// </summary>
        public virtual void SetRinger(bool ringing)
        {
            isRinging = ringing;
            if (UseInBandRinger())
            {
                if (device.IsParameterSupported(GNDeviceParameters.LED_RING))
                {
                    Trace.WriteLine(String.Format("To {0}: LED_RING={1}", device.ProductId, ringing));
                    device.SetParameter(GNDeviceParameters.LED_RING, ringing);
                }
            }
            else if (device.IsParameterSupported(GNDeviceParameters.TEL_RINGER))
            {
                Trace.WriteLine(String.Format("To {0}: TEL_RINGER={1}", device.ProductId, ringing));
                device.SetParameter(GNDeviceParameters.TEL_RINGER, ringing);
            }
            else if (device.IsParameterSupported(GNDeviceParameters.LED_RING))
            {
                Trace.WriteLine(String.Format("To {0}: LED_RING={1}", device.ProductId, ringing));
                device.SetParameter(GNDeviceParameters.LED_RING, ringing);
            }
        }

        /// <summary>
        /// Ringer first, then caller id; because SetCallerId ignores null or empty ids, stopping
        /// the ring with a null id leaves the shown caller id alone.
        /// </summary>
        public virtual void SetRinger(bool ringing, string callerId)
        {
            SetRinger(ringing);
            SetCallerId(callerId);
        }

        /// <summary>
        /// Ignored without any error when LED_HOLD is unsupported; IsSetOnHoldSupported reports the
        /// same check.
        /// </summary>
        public virtual void SetOnHold(bool onHold)
        {
            if (device.IsParameterSupported(GNDeviceParameters.LED_HOLD))
            {
                Trace.WriteLine(String.Format("To {0}: LED_HOLD={1}", device.ProductId, onHold));
                device.SetParameter(GNDeviceParameters.LED_HOLD, onHold);
            }
        }

        /// <summary>
        /// Writes only a non-empty id, and only if CALLER_ID is supported.
        /// </summary>
        public virtual void SetCallerId(string callerId)
        {
            if (!String.IsNullOrEmpty(callerId) && device.IsParameterSupported(GNDeviceParameters.CALLER_ID))
                device.SetParameter(GNDeviceParameters.CALLER_ID, callerId);
        }

        /// <summary>
        /// Locked mirrors the result of device.Lock, so a refused lock leaves Locked false.
        /// </summary>
        public bool Lock()
        {
            isLocked = device.Lock();
            return isLocked;
        }

        /// <summary>
        /// Locked is cleared once device.Unlock returns.
        /// </summary>
        public void Unlock()
        {
            device.Unlock();
            isLocked = false;
        }

        public virtual void Close()
        {
            device.Close();
        }

        public virtual bool IsSetOnHoldSupported()
        {
            return device.IsParameterSupported(GNDeviceParameters.LED_HOLD);
        }

        public virtual bool IsCallerIdSupported()
        {
            return device.IsParameterSupported(GNDeviceParameters.CALLER_ID);
        }

        /// <summary>
        /// True if either parameter is supported; TEL_ON_LINE is not part of this check, even
        /// though it is also dispatched as a state event.
        /// </summary>
        public virtual bool AreStateEventsSupported()
        {
            return device.IsParameterSupported(GNDeviceParameters.TEL_OUT_OF_RANGE) || device.IsParameterSupported(GNDeviceParameters.TEL_LINE_BUSY);
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Dispatches in two passes, each under lock (this). State parameters come first and are
        /// dispatched even when e.deviceAvailable is false; button parameters come second and are
        /// skipped when it is false. Ids not listed are only traced. newValue is cast to bool, so
        /// the handled ids must carry boolean values.
        /// </summary>
        private void OnParameterChanged(ParameterEventArgs e)
        {
            Trace.WriteLine(String.Format("OnParameterChanged: {0} = {1} ({2})", e.parameterName, e.newValue, e.isAbsolute ? "abs" : "rel"));
            
            lock (this)
            {
                switch (e.parameterId)
                {
                    case GNDeviceParameters.TEL_ON_LINE: OnOnLine((bool)e.newValue); break;
                    case GNDeviceParameters.TEL_LINE_BUSY: OnLineBusy((bool)e.newValue); break;
                    case GNDeviceParameters.TEL_OUT_OF_RANGE: OnOutOfRange((bool)e.newValue); break;
                }
            }

            // Beyond this point only input from an available device produces button events.
            if (!e.deviceAvailable)
                return;

            lock (this)
            {
                switch (e.parameterId)
                {
                    case GNDeviceParameters.TEL_HOOK_SWITCH: OnHookSwitchEvent((bool)e.newValue, e.isAbsolute); break;
                    case GNDeviceParameters.TEL_PHONE_MUTE: OnMicrophoneMuteEvent((bool)e.newValue, e.isAbsolute); break;
                    case GNDeviceParameters.TEL_REDIAL: OnRedialEvent(); break;
                    case GNDeviceParameters.TEL_REJECT_CALL: OnRejectCallEvent(); break;
                    case GNDeviceParameters.TEL_FLASH: OnFlashEvent(); break;
                    case GNDeviceParameters.TEL_VOICE_MAIL: OnFlashEvent(); break;      // We map the voice mail button event to the flash event because the BizPhone has only one flash button
                    case GNDeviceParameters.TEL_FOCUS: OnFocus(); break;
                    case GNDeviceParameters.FIRE_ALARM: OnFireAlarmEvent(); break;   // Although both HID Telephony and HID Consumer generate a Fire Alarm event we only need to handle once!
                    case GNDeviceParameters.TEL_PHONE_KEY_0: OnPhoneKeyEvent(ButtonEvent.PhoneKey0, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_1: OnPhoneKeyEvent(ButtonEvent.PhoneKey1, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_2: OnPhoneKeyEvent(ButtonEvent.PhoneKey2, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_3: OnPhoneKeyEvent(ButtonEvent.PhoneKey3, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_4: OnPhoneKeyEvent(ButtonEvent.PhoneKey4, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_5: OnPhoneKeyEvent(ButtonEvent.PhoneKey5, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_6: OnPhoneKeyEvent(ButtonEvent.PhoneKey6, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_7: OnPhoneKeyEvent(ButtonEvent.PhoneKey7, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_8: OnPhoneKeyEvent(ButtonEvent.PhoneKey8, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_9: OnPhoneKeyEvent(ButtonEvent.PhoneKey9, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_STAR: OnPhoneKeyEvent(ButtonEvent.PhoneKeyStar, (bool)e.newValue); break;
                    case GNDeviceParameters.TEL_PHONE_KEY_POUND: OnPhoneKeyEvent(ButtonEvent.PhoneKeyPound, (bool)e.newValue); break;
                    case GNDeviceParameters.BUT_PHONE_KEY_CLEAR: OnPhoneKeyEvent(ButtonEvent.PhoneKeyClear, (bool)e.newValue); break;
                }
            }
        }

        /// <summary>
        /// State notifications pass the device's new value straight to the state handler.
        /// </summary>
        internal virtual void OnOnLine(bool value)
        {
            if (stateEventHandler != null)
                stateEventHandler(this, State.OnLine, value);
        }

        internal virtual void OnLineBusy(bool value)
        {
            if (stateEventHandler != null)
                stateEventHandler(this, State.LineBusy, value);
        }

        internal virtual void OnOutOfRange(bool value)
        {
            if (stateEventHandler != null)
                stateEventHandler(this, State.OutOfRange, value);
        }

        /// <summary>
        /// Absolute reports carry the hook state itself. For release-style reports the new state is
        /// derived: off hook if currently on hook or if ringing. Example: OffHook=true and
        /// Ringing=false gives false (hang up); OffHook=true and Ringing=true gives true, so the
        /// press answers the call.
        /// </summary>
        internal virtual void OnHookSwitchEvent(bool offHook, bool isAbsolute)
        {
            if (!isAbsolute)            // Release method
                offHook = !this.OffHook || this.Ringing;

            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.HookSwitch, offHook);
        }

        /// <summary>
        /// The event value is true in every case, acting as a toggle request for the client; the
        /// cached Muted flag is changed only by SetMicrophoneMute, never here.
        /// </summary>
        internal virtual void OnMicrophoneMuteEvent(bool muted, bool isAbsolute)
        {
            if (buttonEventHandler != null)
            {
                if (isAbsolute)
                {
                    // Absolute method; e.g. GN9350
                    if (this.Muted != muted)             // Fire event only if mute state really changes (not when ringing causes mute to openstream)
                        buttonEventHandler(this, ButtonEvent.MicMute, true);
                }
                else
                {
                    // Release method; e.g. GN9300
                    buttonEventHandler(this, ButtonEvent.MicMute, true);
                }
            }
        }

        internal virtual void OnRedialEvent()
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.Redial, true);
        }

        internal virtual void OnFlashEvent()
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.Flash, true);
        }

        internal virtual void OnFocus()
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.Focus, true);
        }

        internal virtual void OnRejectCallEvent()
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.RejectCall, true);
        }

        internal virtual void OnFireAlarmEvent()
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, ButtonEvent.FireAlarm, true);
        }

        /// <summary>
        /// Unlike the other buttons, key events pass on the pressed or released value reported by
        /// the device.
        /// </summary>
        internal virtual void OnPhoneKeyEvent(ButtonEvent buttonEvent, bool value)
        {
            if (buttonEventHandler != null)
                buttonEventHandler(this, buttonEvent, value);
        }
        #endregion

        #region Object overrides
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Uses the device handle as the hash code; Equals keeps reference equality.
        /// </summary>
        public override int GetHashCode()
        {
            return DeviceHandle;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Counts as enabled only when the parameter is supported and reads true; it is read from
        /// the device on every SetRinger call.
        /// </summary>
        private bool UseInBandRinger()
        {
            return (device.IsParameterSupported(GNDeviceParameters.USE_IN_BAND_RINGER) && device.GetBooleanParameter(GNDeviceParameters.USE_IN_BAND_RINGER));
        }
        #endregion
    }

    /// <summary>
    /// While ringing, rewrites TEL_RINGER every RINGER_INTERVAL ms, in addition to the base ringer
    /// handling.
    /// </summary>
    class GN93X0 : GenericDevice
    {
        #region Fields
        /// <summary>
        /// Repeat period, in milliseconds, of the ringer rewrite.
        /// </summary>
        const int RINGER_INTERVAL = 3000;

        private Timer ringerTimer = null;
        #endregion

        #region Construction
        public GN93X0(JabraDeviceAPI.Device device)
            : base(device)
        {
            // Created with due time Infinite, so the timer stays idle until SetRinger(true) starts
            // it.
            ringerTimer = new Timer(new TimerCallback(TimerProc), null, Timeout.Infinite, RINGER_INTERVAL);
        }
        #endregion

        #region Public methods
        public override void SetRinger(bool ringing)
        {
            // Due time 0 fires TimerProc at once and then every 3000 ms, and -1 stops it; the
            // timer is changed before the base call, so it is already started or stopped if the
            // base write throws.
            ringerTimer.Change(ringing ? 0 : -1, RINGER_INTERVAL);

            base.SetRinger(ringing);
        }

        /// <summary>
        /// Disposes the timer first, so it stops scheduling writes before the device is closed.
        /// </summary>
        public override void Close()
        {
            ringerTimer.Dispose();
            base.Close();
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// A failed write stops the timer, which ends the repeat loop instead of letting the
        /// exception escape the timer callback.
        /// </summary>
        private void TimerProc(object state)
        {
            try
            {
                device.SetParameter(GNDeviceParameters.TEL_RINGER, true);
            }
            catch
            {
                ringerTimer.Change(-1, RINGER_INTERVAL);
            }
        }
        #endregion
    }

    /// <summary>
    /// Blinks LED_OFF_HOOK while ringing. The timer runs for the object's whole lifetime, and the
    /// flag decides whether a tick writes anything.
    /// </summary>
    class GN2100 : GenericDevice
    {
        #region Fields
        /// <summary>
        /// ledOn toggles on every tick whatever the flag; flashHookLed is set by SetRinger and
        /// cleared by SetHookState.
        /// </summary>
        private bool ledOn = false;
        private bool flashHookLed = false;
        private Timer ledFlashTimer = null;
        #endregion

        #region Construction
        public GN2100(JabraDeviceAPI.Device device)
            : base(device)
        {
            // First tick comes LED_FLASH_INTERVAL ms after construction, then one every interval
            // until Close.
            ledFlashTimer = new Timer(new TimerCallback(TimerProc), null, LED_FLASH_INTERVAL, LED_FLASH_INTERVAL);
        }
        #endregion

        #region Public methods

        public override void SetHookState(bool offHook)
        {
            // Stops the blink before the base call sets the steady hook LED, so later ticks leave
            // that LED alone.
            this.flashHookLed = false;
            base.SetHookState(offHook);
        }

        public override void SetRinger(bool ringing)
        {
            flashHookLed = ringing;

            // Turns the hook LED off when ringing stops, because the last blink may have left it
            // on.
            if (! ringing)
                device.SetParameter(GNDeviceParameters.LED_OFF_HOOK, false);

            base.SetRinger(ringing);
        }

        public override void Close()
        {
            ledFlashTimer.Dispose();
            base.Close();
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Write errors are swallowed, and blinking goes on while the flag stays set.
        /// </summary>
        private void TimerProc(object state)
        {
            ledOn = !ledOn;

            if (flashHookLed)
            {
                try
                {
                    device.SetParameter(GNDeviceParameters.LED_OFF_HOOK, ledOn);
                }
                catch { }
            }
        }
        #endregion
    }

    /// <summary>
    /// Shows call state with coloured LEDs. While ringing it blinks the hook and mute LEDs, while
    /// on hold it blinks the white LED, and a mute press during ringing becomes a reject.
    /// </summary>
    class GN8120 : GenericDevice
    {
        #region Fields
        /// <summary>
        /// Shared blink phase: every flagged LED toggles together on each tick.
        /// </summary>
        private bool ledOn = false;
        private bool flashGreenLed = false;
        private bool flashWhiteLed = false;
        private bool flashRedLed = false;
        private Timer ledFlashTimer = null;
        #endregion

        #region Construction
        public GN8120(JabraDeviceAPI.Device device)
            : base(device)
        {
            ledFlashTimer = new Timer(new TimerCallback(TimerProc), null, LED_FLASH_INTERVAL, LED_FLASH_INTERVAL);
        }
        #endregion

        #region Public methods
        public override void SetHookState(bool offHook)
        {
            // Stops only the green blink; flashRedLed stays as SetRinger left it.
            this.flashGreenLed = false;
            base.SetHookState(offHook);
        }

        public override void SetRinger(bool ringing)
        {
            // Ringing blinks both LEDs, and when ringing ends they are restored to the cached hook
            // and mute states rather than switched off.
            flashGreenLed = ringing;
            flashRedLed = ringing;

            if (! ringing)
            {
                device.SetParameter(GNDeviceParameters.LED_OFF_HOOK, OffHook);
                device.SetParameter(GNDeviceParameters.LED_MICROPHONE_MUTE, Muted);
            }

            base.SetRinger(ringing);
        }

        /// <summary>
        /// Replaces the base behaviour: it writes no LED_HOLD and only sets the white blink flag,
        /// turning the white LED off when hold ends.
        /// </summary>
        public override void SetOnHold(bool onHold)
        {
            flashWhiteLed = onHold;
            
            if (! onHold)
                device.SetParameter(GNDeviceParameters.MULTICOLOR_LED_WHITE, false);
        }

        /// <summary>
        /// Reports support unconditionally, because hold is shown on the multicolour white LED
        /// instead of LED_HOLD.
        /// </summary>
        public override bool IsSetOnHoldSupported()
        {
            return true;
        }

        /// <summary>
        /// While ringing, the mute button acts as reject-call; otherwise the base mute handling
        /// applies.
        /// </summary>
        internal override void OnMicrophoneMuteEvent(bool muted, bool isAbsolute)
        {
            if (Ringing)
                OnRejectCallEvent();
            else
                base.OnMicrophoneMuteEvent(muted, isAbsolute);
        }

        public override void Close()
        {
            // Flags are cleared before the timer is disposed, so any tick that reads them
            // afterwards writes nothing.
            flashGreenLed = false;
            flashWhiteLed = false;
            flashRedLed = false;
            ledFlashTimer.Dispose();
            base.Close();
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// One failed write ends all blinking by clearing every flag, whereas GN2100 keeps trying.
        /// </summary>
        private void TimerProc(object state)
        {
            ledOn = !ledOn;

            try
            {
                if (flashGreenLed)
                    device.SetParameter(GNDeviceParameters.LED_OFF_HOOK, ledOn);

                if (flashWhiteLed)
                    device.SetParameter(GNDeviceParameters.MULTICOLOR_LED_WHITE, ledOn);

                if (flashRedLed)
                    device.SetParameter(GNDeviceParameters.LED_MICROPHONE_MUTE, ledOn);
            }
            catch
            {
                // Escape from flash loop
                flashGreenLed = false;
                flashWhiteLed = false;
                flashRedLed = false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Static bridge between the device service and the client: it stores the client's three
    /// delegates and keeps the list of wrapped devices that the attach and detach callbacks share.
    /// </summary>
    public static class DeviceServiceConnector
    {
        #region Fields
        /// <summary>
        /// Created on the first Connect and also used as the lock object by the attach and detach
        /// callbacks, so it must exist before the service delivers events.
        /// </summary>
        private static List<IDevice>            availableDevices = null;

        static private ShutdownNotificationDelegate m_shutdownHandler;
        static private DeviceAttachedDelegate       m_deviceAttachedHandler;
        static private DeviceDetachedDelegate       m_deviceDetachedHandler;
        #endregion

        #region Public methods
        /// <summary>
        /// Stores the handlers and resets the list before calling the service, so attach events
        /// raised afterwards land in an empty list. The service also receives a constant true and a
        /// callback that always returns true, alongside the caller's startServer flag.
        /// </summary>
        static public void Connect(
            Guid clientId,
            String softphoneName,
            Version clientVersion,
            Boolean startServer,
            ShutdownNotificationDelegate shutdownHandler,
            DeviceAttachedDelegate deviceAttachedHandler,
            DeviceDetachedDelegate deviceDetachedHandler)
        {
            m_shutdownHandler = shutdownHandler;
            m_deviceAttachedHandler = deviceAttachedHandler;
            m_deviceDetachedHandler = deviceDetachedHandler;

            if (availableDevices == null)
                availableDevices = new List<IDevice>();
            else
                availableDevices.Clear();

            JabraDeviceService.Connect(
                clientId,
                softphoneName,
                clientVersion,
                true,
                startServer,
                () => true,
                OnShutdown,
                OnDeviceAttached,
                OnDeviceDetached);
        }

        /// <summary>
        /// Disconnects from the service, then clears the list without calling Close on its devices.
        /// </summary>
        static public void Disconnect()
        {
            JabraDeviceService.Disconnect();
            availableDevices.Clear();
        }

        static public Version GetDeviceServiceVersion()
        {
            return JabraDeviceService.GetVersion();
        }

        static public void SetSoftphoneAvailable(bool available)
        {
            JabraDeviceService.SetSoftphoneAvailable(available);
        }
        #endregion

        #region Event handling
        /// <summary>
        /// GN2100 and GN8120 get their own wrappers, and GN9330 and GN9350 share GN93X0. Any other
        /// product is wrapped generically only if it supports TEL_HOOK_SWITCH; otherwise it is
        /// closed and the client is never told. The client delegate is started with BeginInvoke
        /// after the lock is released, so it runs without holding the list lock.
        /// </summary>
        static private void OnDeviceAttached(DeviceAttachedEventArgs e)
        {
            IDevice         iDevice = null;
            JabraDeviceAPI.Device   device;

            lock (availableDevices)
            {
                device = JabraDeviceService.OpenDevice(e.deviceHandle);

                switch (e.productId)
                {
                    case "GN2100": iDevice = new GN2100(device); break;
                    case "GN8120": iDevice = new GN8120(device); break;
                    case "GN9330":
                    case "GN9350": iDevice = new GN93X0(device); break;
                    default:
                        if (device.IsParameterSupported(GNDeviceParameters.TEL_HOOK_SWITCH))
                            iDevice = new GenericDevice(device);
                        break;
                }

                if (iDevice != null)
                {
                    availableDevices.Add(iDevice);
                }
                else
                    device.Close();
            }

            if (iDevice != null)
                m_deviceAttachedHandler.BeginInvoke(iDevice, null, null);
        }

        /// <summary>
        /// Removes only the first wrapper with a matching handle and stops at once, so the list is
        /// not enumerated after it is modified; an unknown handle produces no client notification.
        /// </summary>
        static private void OnDeviceDetached(int deviceHandle)
        {
            IDevice iDevice = null;

            lock (availableDevices)
            {
                foreach (IDevice device in availableDevices)
                {
                    if (device.DeviceHandle == deviceHandle)
                    {
                        iDevice = device;
                        availableDevices.Remove(device);
                        break;
                    }
                }
            }

            if (iDevice != null)
                m_deviceDetachedHandler.BeginInvoke(iDevice, null, null);
        }

        /// <summary>
        /// Forwards the shutdown notice synchronously, unlike attach and detach, which use
        /// BeginInvoke.
        /// </summary>
        static private void OnShutdown(bool serverIsShuttingDown)
        {
            m_shutdownHandler.Invoke(serverIsShuttingDown);
        }
        #endregion
    }
}
