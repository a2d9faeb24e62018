using System;
using System.ComponentModel;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Plugins.Switch.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The switch's headset and busylight adaptor, the switch's counterpart of the softphone
    /// plug-in's devices manager: the first device found is used; an offered call rings it and
    /// starts the incoming call notification (ringtone), a call in progress sets it busy, and the
    /// hook button answers an offered call or ends the current one.
    /// </summary>
    public class cDevicesManager : FeatureComponent<DevicesAdaptor>
    {
        private const string logId = "DevicesManager";
        /// <summary>
        /// One fixed call id for every ring, busy and idle request, so each stop or idle matches
        /// the last start.
        /// </summary>
        private const int callId = 1;
        private DevicesAdaptor adaptor;
        private DevicesAdaptorEvents events;
        private StateMachine.StateMachine newStateMachine;
        private IDeviceDriver deviceInUse;
        /// <summary>
        /// ringing and busy mirror what was last sent, so each change sends exactly one start or
        /// stop.
        /// </summary>
        private bool ringing;
        private bool busy;

        public cDevicesManager() : base(FeatureLicense.Switch)
        {
            RequirePreComponent<Controller, cController>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<DevicesAdaptorEvents, cDevicesAdaptorEvents>();
        }

        protected override void Init(out DevicesAdaptor data)
        {
            adaptor = new DevicesAdaptor();
            events = GetArgument<DevicesAdaptorEvents>();
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            adaptor.DevicesListChanged += Adaptor_DevicesListChanged;
            adaptor.DeviceButtonPressed += Adaptor_DeviceButtonPressed;
            newStateMachine.PropertyChanged += NewStateMachine_PropertyChanged;
            // Devices are released when the application closes.
            GetArgument<Controller>().ApplicationClose += (s, e) => adaptor.ReleaseAllDevices();
            data = adaptor;
        }

        private void Adaptor_DevicesListChanged(object sender, EventArgs e)
        {
            // A device that is gone from the list is unlocked and dropped before a new one is
            // chosen.
            if (deviceInUse != null && !adaptor.Devices.Contains(deviceInUse))
            {
                adaptor.UnlockDevice(deviceInUse);
                deviceInUse = null;
            }
            // The first device is taken only when none is in use; a device in use is kept even
            // when others appear.
            if (deviceInUse == null && adaptor.Devices.Count > 0)
            {
                deviceInUse = adaptor.Devices[0];
                adaptor.LockDevice(deviceInUse);
                Log.LogOkLowLevel(logId, $"Device in use: {deviceInUse.Name}");
            }
        }

        private void Adaptor_DeviceButtonPressed(IDeviceDriver device, ButtonEventArgs e)
        {
            Log.LogOkLowLevel(logId, $"Button {e.DeviceButtonPressed} on {device.Name}");
            switch (e.DeviceButtonPressed)
            {
                case DeviceButtonEnum.Hook:
                    // The event goes out on every hook press; answering then wins over ending when
                    // both are possible.
                    events.OnHookPressed();
                    if (newStateMachine.CanAnswer)
                        newStateMachine.Answer();
                    else if (newStateMachine.CanEnd)
                        newStateMachine.End();
                    break;
                case DeviceButtonEnum.Mute:
                case DeviceButtonEnum.MuteEnd:
                    // Mute gives true and MuteEnd gives false.
                    events.OnMuteActivated(e.DeviceButtonPressed == DeviceButtonEnum.Mute);
                    break;
            }
        }

        /// <summary>Follows the abilities: answering possible means a call is offered.</summary>
        private void NewStateMachine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two abilities matter; every other property change is ignored.
            if (e.PropertyName != nameof(StateMachine.StateMachine.CanAnswer) && e.PropertyName != nameof(StateMachine.StateMachine.CanEnd))
                return;
            bool nowRinging = newStateMachine.CanAnswer;
            // An offered call counts as ringing, not busy, even when ending is possible too.
            bool nowBusy = newStateMachine.CanEnd && !nowRinging;
            if (nowRinging != ringing)
            {
                ringing = nowRinging;
                if (ringing)
                {
                    // The notification starts even with no device in use; only the device calls
                    // need one.
                    adaptor.OnIncommingcallNotificationBegin();
                    if (deviceInUse != null)
                        adaptor.StartRingingDevice(deviceInUse, callId, "");
                }
                else
                {
                    adaptor.OnIncommingcallNotificationEnd();
                    if (deviceInUse != null)
                        adaptor.StopRingingDevice(deviceInUse, callId);
                }
            }
            if (nowBusy != busy)
            {
                busy = nowBusy;
                // The flag changes even without a device; only the device call needs one.
                if (deviceInUse != null)
                {
                    if (busy)
                        adaptor.SetBusyDevice(deviceInUse, callId);
                    else
                        adaptor.SetIdleDevice(deviceInUse, callId);
                }
            }
        }
    }
}
