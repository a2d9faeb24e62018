/*
 * Grid column for caller information on channel rows, passing its data provider and caller-info
 * painter to the base grid column.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCallerInfo : GridColumn<ChannelData, ChannelData>
    {
        public QueueChannelLinkCallerInfo(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerInfoPainter painter)
            : base(provider, painter)
        {
        }
    }
}
