/*
 * A grid column with DeviceCall as both its row type and its value type; GridColumn does all the
 * work.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class DeviceCallColumn : GridColumn<DeviceCall, DeviceCall>
    {
        /// <summary>
        /// The provider and painter go to the base unchanged.
        /// </summary>
        public DeviceCallColumn(
            IGridColumnDataProvider<DeviceCall, DeviceCall> provider,
            IGridColumnPainter<DeviceCall> painter)
            : base(provider, painter) { }
    }
}
