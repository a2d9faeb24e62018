/*
 * Declares a grid column for ChannelData rows that ChannelDataHistoryPainter draws. It adds no
 * behaviour beyond pairing a provider with that painter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class ChannelDataLastHistory :GridColumn<ChannelData, ChannelData >
    {
        /// <summary>
        /// Any ChannelData provider is accepted; only the painter type is fixed.
        /// </summary>
        public ChannelDataLastHistory(IGridColumnDataProvider<ChannelData, ChannelData> provider, ChannelDataHistoryPainter painter) : base(provider, painter)
        {
        }
    }
}
