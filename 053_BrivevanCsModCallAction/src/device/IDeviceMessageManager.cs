/*
 * Declares a source that raises MessageReceived, passing a DeviceMessageEventArgs to subscribers.
 */
namespace Brivevan.Cs.Mod.CallAction.device
{
    public delegate void DeviceMessageEventHandler(object sender, DeviceMessageEventArgs e);

    public interface IDeviceMessageManager
    {
        event DeviceMessageEventHandler MessageReceived;
    }
}
