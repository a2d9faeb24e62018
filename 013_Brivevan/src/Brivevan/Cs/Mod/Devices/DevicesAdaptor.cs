/*
 * Central hub between the telephony logic and the attached device drivers. DevicesAdaptor keeps
 * the list of known drivers and forwards commands such as ringing, busy, hold and idle to a driver
 * only when it is in that list and its status allows. After LockDevice subscribes to a driver's
 * events, it raises them again as its own. Most operations catch failures and turn them into
 * DeviceErrorOccured with a DeviceException. Sound-device selection runs through two one-shot
 * timers: one retries until the SIP stack reports it is initialized, the other delays the actual
 * device switch. DevicesAdaptorEvents is a separate publisher for hook, mute and device-state
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Sipek.Sip;

namespace Brivevan.Cs.Mod.Devices
{
    /// <summary>
    /// Stand-alone event source; each On method raises its event only when at least one handler is
    /// attached and otherwise does nothing.
    /// </summary>
    public class DevicesAdaptorEvents
    {
        public event EventHandler HookPressed;
        public delegate void MuteActivatedEventHandler(object sender, MuteActivatedEventArgs e);
        public event MuteActivatedEventHandler MuteActivated;

        // for informing device and updating GUI
        public enum SenderType
        {
            pjsipChangeState,
            buttonPressed
        }

        /// <summary>
        /// Handlers get the new state together with a SenderType, so they can tell whether the
        /// change came from the SIP stack or from a button press.
        /// </summary>
        public delegate void DeviceStateChangedEventHandler(object sender, DeviceCommandEnum state, SenderType senderType);
        public event DeviceStateChangedEventHandler DeviceStateChanged;

        public class MuteActivatedEventArgs : EventArgs
        {
            public bool muted { get; set; }
        }

       public DevicesAdaptorEvents()
       {
       }

       public void OnHookPressed()
       {
            if (HookPressed != null)
            {
                HookPressed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The args object is built only when someone is subscribed; the flag is passed through
        /// unchanged.
        /// </summary>
        public void OnMuteActivated(bool muted)
        {
            if (MuteActivated != null)
            {
                MuteActivatedEventArgs e = new MuteActivatedEventArgs
                {
                    muted = muted
                };

                MuteActivated(this, e);
            }
        }
        public void OnDeviceStateChanged(DeviceCommandEnum state, SenderType senderType )
        {
            if (DeviceStateChanged != null) {
                DeviceStateChanged(this, state, senderType);
            }
        }
    }


    public class DevicesAdaptor {

        /// <summary>
        /// Both timers are one-shot because AutoReset is false, and with no synchronizing object
        /// they fire on a thread-pool thread, so their handlers run off the caller's thread.
        /// </summary>
        private System.Timers.Timer waitForPjsipInitializedTimer;
        private System.Timers.Timer setSoundDevicesTimer;

        public event DeviceButtonEventHandler DeviceButtonPressed;
        public event DeviceStatusEventHandler DeviceStatusUpdated;
        public event DeviceErrorEventHandler DeviceErrorOccured;
        public event HeadsetEquippedChanged HeadsetEquippedChanged;
        public event HeadsetLocationChanged HeadsetLocationChanged;

        public event EventHandler DevicesListChanged;
        public event EventHandler DebugDataValueChanged;
        public event MobileCallStateChanged MobileCallStateChanged;

        public event EventHandler DiscoverDevices; // general loading of devices
        public event EventHandler ReleaseDevices;
        public event EventHandler CurrentSpeakerDeviceChanged;
        public event EventHandler IncommingcallNotificationBegin;
        public event EventHandler IncommingcallNotificationEnd;

        /// <summary>
        /// Registry of known drivers; almost every command method checks membership here first, so
        /// a driver that was never passed to AddDevice is ignored by those methods.
        /// </summary>
        private List<IDeviceDriver> _devices;

        public List<IDeviceDriver> Devices {
            get { return _devices; }
            set { _devices = value; }
        }

        /// <summary>
        /// Retry delay in milliseconds for the case where the stack is not yet initialized; the
        /// retry timer is built with the starting value of 2000.
        /// </summary>
        private int waitms = 2000;
        /// <summary>
        /// Values saved for the timer handlers: soundDeviceName for the delayed switch, deviceName
        /// and deviceInUse for replaying DeviceInUseUpdated.
        /// </summary>
        private string soundDeviceName = "";
        private string deviceName = "";
        private bool deviceInUse = true;

        public DevicesAdaptor() {
            _devices = new List<IDeviceDriver>();

            waitForPjsipInitializedTimer = new System.Timers.Timer(waitms);
            waitForPjsipInitializedTimer.Elapsed += waitForPjsipInitializedTimer_Elapsed;
            waitForPjsipInitializedTimer.AutoReset = false;

            // A 3500 ms delay before audio is switched to the named device.
            setSoundDevicesTimer = new System.Timers.Timer(3500);
            setSoundDevicesTimer.Elapsed += SetSoundDevicesTimer_Elapsed;
            setSoundDevicesTimer.AutoReset = false;
        }

        /// <summary>
        /// Lets outside code report a device failure through the same DeviceErrorOccured channel
        /// used for internal errors.
        /// </summary>
        public void BroadcastDeviceError(DeviceException e)
        {
            OnDeviceErrorOccured(e);
        }

        /// <summary>
        /// DiscoverDevices subscribers do the discovery itself; if one of them throws, the
        /// remaining handlers are skipped and the exception is reported as a DeviceException
        /// instead of propagating.
        /// </summary>
        public void GetAllDevices() {
            try {
                if (DiscoverDevices != null)
                {
                    DiscoverDevices.Invoke(this, EventArgs.Empty);
                }

            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        public void ReleaseAllDevices() {

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "ReleaseAllDevices");
            try {
                // The list is emptied before ReleaseDevices fires, so handlers already see no
                // devices; this method raises no DevicesListChanged and unlocks no driver.
                _devices.Clear();

                if (ReleaseDevices != null)
                {
                    ReleaseDevices.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        public void RemoveDevices(Predicate<IDeviceDriver> predicate) {

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("RemoveDevices. predicate = {0}", predicate));

            // The change event fires only if something was removed: with 3 devices and 1 match, 2
            // remain, 2 differs from 3, and DevicesListChanged is raised; with no match nothing
            // fires.
            int countBefore = _devices.Count;
            _devices.RemoveAll(predicate);
            if (_devices.Count != countBefore)
            {
                OnDevicesListChanged();
            }
        }

        public IEnumerable<IDeviceDriver> FindDevices(Predicate<IDeviceDriver> predicate) {
            // List.FindAll returns a new list, so callers can change the result without touching
            // the registry.
            return _devices.FindAll(predicate);
        }

        /// <summary>
        /// There is no duplicate check: adding the same driver twice stores two entries and raises
        /// DevicesListChanged each time, and the driver must not be null because its ID and Name
        /// are logged first.
        /// </summary>
        public void AddDevice(IDeviceDriver driver) {

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("AddDevice. ID = {0}, Name = {1}", driver.ID, driver.Name));
            _devices.Add(driver);
            OnDevicesListChanged();
        }

        /// <summary>
        /// List.Remove drops only the first matching entry, so a driver that was added twice is
        /// still listed once after one call.
        /// </summary>
        public void RemoveDevice(IDeviceDriver driver) {

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("RemoveDevice. ID = {0}, Name = {1}", driver.ID, driver.Name));

            if (_devices.Contains(driver)) {
                _devices.Remove(driver);
                OnDevicesListChanged();
            }
        }

        /// <summary>
        /// Each successful call adds one more subscription to every driver event, so locking the
        /// same driver twice forwards each event twice until UnlockDevice has been called as often.
        /// Handlers are attached before Lock, so events raised while locking are already forwarded.
        /// </summary>
        public void LockDevice(IDeviceDriver pDevice) {
            try {
                if (_devices.Contains(pDevice)) {
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "LockDevice. device = " + pDevice.Name);

                    pDevice.ButtonPressed += new ButtonEventHandler(OnDeviceButtonPressed);
                    pDevice.StatusUpdated += new StatusEventHandler(OnDeviceStatusUpdated);
                    pDevice.ErrorOccured += new ErrorEventHandler(OnDeviceErrorOccured);
                    pDevice.HeadsetEquippedChanged += new HeadsetEquippedChanged(pDevice_HeadsetEquippedChanged);
                    pDevice.HeadsetLocationChanged += new HeadsetLocationChanged(pDevice_HeadsetLocationChanged);
                    pDevice.MobileCallStateChanged += new MobileCallStateChanged(pDevice_MobileCallStateChanged);

                    pDevice.Lock();
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "LockDevice. device = " + pDevice.Name + " NOT locked!");
                }

            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        private string currentSpeakerDevice;

        /// <summary>
        /// Every assignment raises CurrentSpeakerDeviceChanged, even when the value does not
        /// change.
        /// </summary>
        public String CurrentSpeakerDevice
        {
            get
            {
                return this.currentSpeakerDevice;
            }
            set
            {
                this.currentSpeakerDevice = value;
                OnCurrentSpeakerDeviceChanged();
            }
        }

        /// <summary>
        /// Replays the last deferred DeviceInUseUpdated call with the saved name and flag; if the
        /// stack is still not ready, that call starts the timer again, so retries go on until
        /// initialization.
        /// </summary>
        void waitForPjsipInitializedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "waitForPjsipInitializedTimer_Elapsed. Trying again");
            DeviceInUseUpdated(this.deviceName, this.deviceInUse);
        }
        /// <summary>
        /// Applies the delayed switch to the saved device name; a positive result from
        /// SetSoundDevices counts as failure and falls back to the default devices.
        /// </summary>
        void SetSoundDevicesTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int res = pjsipAudio.Instance.SetSoundDevices(this.soundDeviceName);
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(
                logId, string.Format("SetSoundDevicesTimer_Elapsed. SetSoundDevices {0}, status = {1}", this.soundDeviceName, res));

            if(res > 0)
            {
                SetDefaultSoundDevices();
            }
        }

        /// <summary>
        /// Uses a fixed pair of device indices, and the result is only logged.
        /// </summary>
        private void SetDefaultSoundDevices()
        {
            int res = pjsipAudio.Instance.SetSoundDevices(-2, -1);
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(
                logId, string.Format("SetDefaultSoundDevice. SetSoundDevices to default device, status = {0}", res));
        }


        /// <summary>
        /// There are three paths. If the stack is initialized and a non-empty name is in use, the
        /// name is stored and the 3500 ms timer switches to it later. If the stack is initialized
        /// but the name is empty or inUse is false, the defaults are set at once. If the stack is
        /// not initialized, the arguments are saved and the retry timer replays this call. For
        /// example, a call with name A and true before the stack is up waits about 2 seconds,
        /// retries, and once the stack is initialized starts the 3500 ms switch.
        /// </summary>
        public void DeviceInUseUpdated(string devName, bool inUse)
        {
            if (pjsipStackProxy.Instance.IsInitialized)
            {
                // The non-short-circuit & still gives the logical AND, so an empty name leads to
                // the default branch just as inUse false does.
                if (!string.IsNullOrEmpty(devName) & inUse)
                {
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(
                        logId, string.Format("DeviceInUseUpdated. Request setting sound device: {0}, inUse = {1}", devName, inUse));
                    
                    this.soundDeviceName = devName;
                    this.setSoundDevicesTimer.Start();
                }
                else   // inUse == false
                {
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(
                        logId, string.Format("DeviceInUseUpdated. Set SoundDevice to default device, inUse = {0}", inUse));

                    SetDefaultSoundDevices();
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(
                    logId, string.Format("DeviceInUseUpdated. pjsipStackProxy for {0} not initialized, inUse = {1}. Trying again in {2} ms", devName, inUse, this.waitms));
                this.deviceName = devName;
                this.deviceInUse = inUse;
                this.waitForPjsipInitializedTimer.Start();
                this.waitms = 1000;  // next wait will take 1000 ms
            }
        }



        /// <summary>
        /// Forwards with the originating driver as sender; unlike the headset-equipped state,
        /// nothing is cached.
        /// </summary>
        void pDevice_MobileCallStateChanged(IDeviceDriver driver, bool incoming, Devices.PhoneState state)
        {
            if (MobileCallStateChanged != null)
            {
                MobileCallStateChanged(driver, incoming, state);
            }
        }

        void pDevice_HeadsetLocationChanged(bool near)
        {
            if (HeadsetLocationChanged != null)
            {
                HeadsetLocationChanged(near);
            }
        }

        /// <summary>
        /// The cached value is updated before the handlers run, so a handler that reads
        /// HeadsetEquipped already sees the new state.
        /// </summary>
        void pDevice_HeadsetEquippedChanged(bool equipped)
        {
            HeadsetEquipped = equipped;
            if (HeadsetEquippedChanged != null)
            {
                HeadsetEquippedChanged(equipped);
            }
        }

        private bool headsetEquipped = false;

        public bool HeadsetEquipped
        {
            get
            {
                return this.headsetEquipped;
            }

            set
            {
                this.headsetEquipped = value;
            }
        }

        /// <summary>
        /// Lock is undone first and the handlers are detached afterwards; removing with a new
        /// delegate works because delegates with the same target and method compare equal. Drivers
        /// not in the list are left untouched.
        /// </summary>
        public void UnlockDevice(IDeviceDriver pDevice) {
            try {
                if (_devices.Contains(pDevice)) {

                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "UnlockDevice. device = " + pDevice.Name);

                    pDevice.Unlock();
                    pDevice.ButtonPressed -= new ButtonEventHandler(OnDeviceButtonPressed);
                    pDevice.StatusUpdated -= new StatusEventHandler(OnDeviceStatusUpdated);
                    pDevice.ErrorOccured -= new ErrorEventHandler(OnDeviceErrorOccured);
                    pDevice.HeadsetEquippedChanged -= new HeadsetEquippedChanged(pDevice_HeadsetEquippedChanged);
                    pDevice.HeadsetLocationChanged -= new HeadsetLocationChanged(pDevice_HeadsetLocationChanged);
                    pDevice.MobileCallStateChanged -= new MobileCallStateChanged(pDevice_MobileCallStateChanged);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }        
        }

        /// <summary>
        /// Skips a driver that is already ringing, so a second incoming call does not restart its
        /// ringing; callId and callInfo go to the driver unchanged.
        /// </summary>
        public void StartRingingDevice(IDeviceDriver pDevice, int callId, string callInfo)
        {
            try {

                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("StartRingingDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                if (_devices.Contains(pDevice) && (pDevice.Status != DeviceStatusEnum.Ringing)) {
                    pDevice.StartRinging(callId, callInfo);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Stricter than StartRingingDevice: rings only from Idle, so a Busy or Muted driver is
        /// left as it is.
        /// </summary>
        public void StartRingingDeviceIfIdle(IDeviceDriver pDevice, int callId, string callInfo)
        {
            try {

                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("StartRingingDeviceIfIdle, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                if (_devices.Contains(pDevice) && (pDevice.Status == DeviceStatusEnum.Idle)) {
                    pDevice.StartRinging(callId, callInfo);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Acts only on a driver that is ringing; forced is passed through to the driver.
        /// </summary>
        public void StopRingingDevice(IDeviceDriver pDevice, int callId, bool forced = false)
        {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("StopRingingDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                if (_devices.Contains(pDevice) && (pDevice.Status == DeviceStatusEnum.Ringing))
                {
                    pDevice.StopRinging(callId, forced);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Does nothing while the driver reports Busy.
        /// </summary>
        public void PrepareOurgoingCallDevice(IDeviceDriver pDevice, int callId) {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("PrepareOurgoingCallDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                if (_devices.Contains(pDevice) && (pDevice.Status != DeviceStatusEnum.Busy))
                {
                    pDevice.PrepareOutgoingCall(callId);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Skips when the driver already reports Busy, so SetBusy is not sent again while that
        /// status holds.
        /// </summary>
        public void SetBusyDevice(IDeviceDriver pDevice, int callId) {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("SetBusyDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                if (_devices.Contains(pDevice) && (pDevice.Status != DeviceStatusEnum.Busy)) {
                    pDevice.SetBusy(callId);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        public void SetIdleDevice(IDeviceDriver pDevice, int callId) {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("SetIdleDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                // For the two driver types checked here, a Muted driver is resumed before being
                // set idle; every listed driver then gets SetIdle whatever its status.
                if (_devices.Contains(pDevice)) {
                    if ((pDevice is Jabra40.DeviceJabra40) || (pDevice is Sennheiser.SennheiserDriver))
                    {
                        if ((pDevice.Status != DeviceStatusEnum.Idle) && (pDevice.Status == DeviceStatusEnum.Muted))
                        {
                            pDevice.SetResume(callId);
                        }
                    }

                        pDevice.SetIdle(callId);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        public void HoldDevice(IDeviceDriver pDevice, int callId) {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("HoldDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                // Hold is skipped while the driver reports Muted.
                if (_devices.Contains(pDevice) && (pDevice.Status != DeviceStatusEnum.Muted)) {
                    pDevice.SetHold(callId);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        public void ResumeDevice(IDeviceDriver pDevice, int callId) {
            try {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("ResumeDevice, device = {0}, status = {1}, callId = {2}",
                    pDevice.Name, pDevice.Status, callId));

                // Resume is skipped while the driver reports Busy.
                if (_devices.Contains(pDevice) && (pDevice.Status != DeviceStatusEnum.Busy)) {
                    pDevice.SetResume(callId);
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Passes an answer request to a listed driver; errors are reported, not thrown.
        /// </summary>
        public void AnswerMobile(IDeviceDriver pDevice)
        {
            try
            {
                if (_devices.Contains(pDevice))
                {
                    pDevice.AnswerMobile();
                }
            }
            catch (Exception e)
            {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }        
        }

        /// <summary>
        /// Unlike the other commands, this goes straight to the driver with no membership check and
        /// no exception handling, so a failure reaches the caller.
        /// </summary>
        public void TerminateDeviceCall(IDeviceDriver pDevice, int callId) {

            pDevice.TerminateCall(callId);
        }

        /// <summary>
        /// After the driver's display is updated, DebugDataValueChanged fires; it does not fire for
        /// drivers outside the list.
        /// </summary>
        public void SetDisplayedInfoDevice(IDeviceDriver pDevice, string pCallerInfo) {
            try {
                if (_devices.Contains(pDevice)) {
                    pDevice.SetDisplayedInfo(pCallerInfo);
                    if (DebugDataValueChanged != null)
                    {
                        DebugDataValueChanged(this, EventArgs.Empty);
                    }
                }
            }
            catch (Exception e) {
                OnDeviceErrorOccured(new DeviceException(e, this.GetType()));
            }
        }

        /// <summary>
        /// Public raisers for incoming-call notifications; they fire only when subscribers exist.
        /// </summary>
        public void OnIncommingcallNotificationBegin() {

            if (IncommingcallNotificationBegin != null) {
                IncommingcallNotificationBegin(this, EventArgs.Empty);
            }
        }

        public void OnIncommingcallNotificationEnd()
        {
            if (IncommingcallNotificationEnd != null)
            {
                IncommingcallNotificationEnd(this, EventArgs.Empty);
            }
        }



        // EVENTS
        private void OnDevicesListChanged() {
            if (DevicesListChanged != null) {
                DevicesListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared log tag for every log line written by this class.
        /// </summary>
        static private string logId = "DevicesAdaptor";

        /// <summary>
        /// Forwards with the driver as sender, whereas most adaptor events pass the adaptor itself.
        /// </summary>
        private void OnDeviceButtonPressed(IDeviceDriver pDevice, ButtonEventArgs pButtonEvent) {

            if (DeviceButtonPressed != null) {
                DeviceButtonPressed(pDevice, pButtonEvent);
            }
        }

        /// <summary>
        /// A status change raises two events in order: DeviceStatusUpdated with the driver as
        /// sender, then DebugDataValueChanged with the adaptor as sender.
        /// </summary>
        private void OnDeviceStatusUpdated(IDeviceDriver pDevice, StatusEventArgs pStatusEvent) {

            if (DeviceStatusUpdated != null) {
                DeviceStatusUpdated(pDevice, pStatusEvent);
            }

            if (DebugDataValueChanged != null)
            {
                DebugDataValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Target of both the drivers' ErrorOccured subscriptions and the internal catch blocks;
        /// with no subscriber the error is dropped without notice.
        /// </summary>
        private void OnDeviceErrorOccured(DeviceException pException) {
            if (DeviceErrorOccured != null) {
                DeviceErrorOccured(this, pException);
            }
        }

        private void OnCurrentSpeakerDeviceChanged() {
            if (CurrentSpeakerDeviceChanged != null) {
                CurrentSpeakerDeviceChanged(this, EventArgs.Empty);
            }
        }
    }
}
