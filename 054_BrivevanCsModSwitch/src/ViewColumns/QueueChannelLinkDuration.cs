/*
 * A ChannelData grid column drawn by QueueChannelLinkDurationPainter which, unlike most of its
 * siblings, also sets InvalidateInterval.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkDuration :  GridColumn<ChannelData, ChannelData>
    {
        public QueueChannelLinkDuration(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkDurationPainter painter)
            :base(provider, painter){
            // Set after the base constructor has run, so this value replaces any value the base
            // assigned.
            InvalidateInterval = 1000;
        }
    }
}
