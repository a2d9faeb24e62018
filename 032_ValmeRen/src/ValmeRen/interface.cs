using System;

namespace ValmeRen
{
    #region Declarations
    public enum ButtonEvent { HookSwitch, MicMute, Redial, RejectCall, Flash, FireAlarm, Focus, PhoneKey0, PhoneKey1, PhoneKey2, PhoneKey3, PhoneKey4, PhoneKey5, PhoneKey6, PhoneKey7, PhoneKey8, PhoneKey9, PhoneKeyStar, PhoneKeyPound, PhoneKeyClear };
    public enum State { OnLine, OutOfRange, LineBusy };
    #endregion

    #region Delegate declarations
    public delegate void DeviceAttachedDelegate(IDevice device);
    public delegate void DeviceDetachedDelegate(IDevice device);
    public delegate void ShutdownNotificationDelegate(bool serverIsShuttingDown);
    /// <summary>
    /// value is true for most buttons; for HookSwitch it is the new hook state, and for phone keys
    /// it is the pressed or released value from the device.
    /// </summary>
    public delegate void ButtonEventHandler(IDevice device, ButtonEvent button, bool value);
    public delegate void StateEventHandler(IDevice device, State state, bool value);
    #endregion

    #region IDevice interface
    public interface IDevice
    {
        int         DeviceHandle { get; }
        string      ProductId { get; }
        string      Name { get; }
        string      AudioDeviceName { get; }
        string      FirmwareVersion { get; }
        bool        Locked { get; }
        string      HotKeyNumber { get; }

        void        SetButtonEventHandler(ButtonEventHandler buttonEventHandler);
        void        ClearButtonEventHandler();

        void        SetStateEventHandler(StateEventHandler stateEventHandler);
        void        ClearStateEventHandler();

        bool        Lock();
        void        Unlock();

        void        SetHookState(bool offHook);
        void        SetMicrophoneMute(bool muted);
        void        SetRinger(bool ringing);
        void        SetRinger(bool ringing, string callerId);
        void        SetOnHold(bool onHold);
        void        SetCallerId(string callerId);

        bool        IsSetOnHoldSupported();
        bool        IsCallerIdSupported();
        bool        AreStateEventsSupported();

        void        Close();
    }
    #endregion
}
