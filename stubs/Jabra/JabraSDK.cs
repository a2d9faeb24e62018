// Stand-in for the Jabra headset SDK (namespace JabraSDK), as used by 013 DeviceJabra40 and
// JabraDriver40. It answers as a machine with no Jabra headset attached: Connect succeeds and no
// device is ever reported.
using System;

namespace JabraSDK
{
    public enum ButtonId { OffHook, Hold, Mute, VolumeNormal, HookSwitchOnOff, LineBusy }

    /// <summary>One attached headset.</summary>
    public interface IDevice
    {
        string Name { get; }
        void Lock();
        void Unlock();
        void SetHookState(bool offHook);
        void SetRinger(bool ringing);
        void SetMicrophoneMuted(bool muted);
    }

    public delegate void DeviceEventHandler(IDevice device);
    public delegate void ButtonEventHandler(IDevice device, ButtonId button, bool value);

    /// <summary>
    /// Reports headsets as they are attached and removed, and their button presses, between
    /// Connect and Disconnect.
    /// </summary>
    public class DeviceService
    {
        public event DeviceEventHandler DeviceAttached;
        public event DeviceEventHandler DeviceDetached;
        public event ButtonEventHandler ButtonEvent;

        public void Connect(string appName)
        {
            if (string.IsNullOrEmpty(appName))
                throw new ArgumentException("an application name is needed", nameof(appName));
        }

        public void Disconnect()
        {
        }
    }
}
