/*
 * Pass-through grid column provider for DeviceCall rows: Request, RequestPeriodsShown and
 * RequestForUpdate all return the item they are given and ignore the update args. ExpandedLength
 * reports 1 for every item, and Clone returns a new instance because there is no state to copy.
 */
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class DeviceCallProvider : IGridColumnDataProvider<DeviceCall, DeviceCall>
    {
        public IGridColumnDataProvider<DeviceCall, DeviceCall> Clone()
        {
            return new DeviceCallProvider();
        }

        public DeviceCall Request(DeviceCall t)
        {
            return t;
        }

        public DeviceCall RequestPeriodsShown(DeviceCall t)
        {
            return Request(t);
        }

        public DeviceCall RequestForUpdate(DeviceCall t, GridDataRequestArgs<DeviceCall> e)
        {
            return t;
        }

        public int ExpandedLength(DeviceCall t)
        {
            return 1;
        }
    }
}
