/*
 * Declares the delegate types for device events: buttons, status, errors, headset position and
 * mobile calls. IDeviceDriver's events use ButtonEventHandler, StatusEventHandler,
 * ErrorEventHandler and the headset and mobile-call delegates.
 */
using Brivevan.Cs.Mod.Devices.Devices;

namespace Brivevan.Cs.Mod.Devices
{
    public delegate void ButtonEventHandler(IDeviceDriver pDevice, ButtonEventArgs pButtonEvent);

    /// <summary>
    /// This has the same signature as ButtonEventHandler, but it is a separate type, and neither
    /// converts to the other implicitly.
    /// </summary>
    public delegate void DeviceButtonEventHandler(IDeviceDriver pDevice, ButtonEventArgs pButtonEvent);

    /// <summary>
    /// Unlike ErrorEventHandler, this one also passes a sender.
    /// </summary>
    public delegate void DeviceErrorEventHandler(object sender, DeviceException pException);

    public delegate void DeviceInUseUpdatedEventHandler(object sender, string deviceInUse);

    public delegate void DeviceStatusEventHandler(IDeviceDriver pDevice, StatusEventArgs pStatusEvent);

    public delegate void ErrorEventHandler(DeviceException pException);

    public delegate void HeadsetEquippedChanged(bool equipped);

    public delegate void HeadsetLocationChanged(bool near);

    public delegate void MobileCallStateChanged(IDeviceDriver pDevice, bool incoming, PhoneState state);

    public delegate void StatusEventHandler(IDeviceDriver pDevice, StatusEventArgs pStatusEvent);
}
