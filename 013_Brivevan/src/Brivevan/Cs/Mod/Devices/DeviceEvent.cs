/*
 * Pairs a device driver with an arbitrary event object so both travel together; both are plain
 * settable properties with no checks, so either may be null.
 */
namespace Brivevan.Cs.Mod.Devices
{
    public class DeviceEvent
    {
        private IDeviceDriver _device;
        private object _event;
        public DeviceEvent(IDeviceDriver pDevice, object pEvent)
        {
            this.Device = pDevice;
            this.Event = pEvent;
        }
        public IDeviceDriver Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public object Event
        {
            get { return _event; }
            set { _event = value; }
        }
    }
}
