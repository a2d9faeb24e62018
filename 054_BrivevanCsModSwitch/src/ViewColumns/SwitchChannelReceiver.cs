/*
 * Declares a ChannelData grid column that SwitchChannelReceiverPainter renders. All behaviour
 * comes from the base column and painter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchChannelReceiver : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Takes any ChannelData provider; the painter alone is fixed, and both go unchanged to the
        /// base.
        /// </summary>
        public SwitchChannelReceiver(IGridColumnDataProvider<ChannelData, ChannelData> provider, SwitchChannelReceiverPainter painter) : base(provider, painter)
        {
        }
    }
}
