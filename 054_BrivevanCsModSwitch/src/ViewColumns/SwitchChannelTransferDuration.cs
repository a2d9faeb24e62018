/*
 * A ChannelData grid column drawn by SwitchChannelTransferTimePainter which, like
 * QueueChannelLinkDuration, sets InvalidateInterval when it is built.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchChannelTransferDuration :  GridColumn<ChannelData, ChannelData>
    {
        public SwitchChannelTransferDuration(IGridColumnDataProvider<ChannelData, ChannelData> provider, SwitchChannelTransferTimePainter painter)
            :base(provider, painter){
            // Runs after the base constructor, so each instance starts with 1000 whatever the base
            // assigned; it matches QueueChannelLinkDuration's value.
            InvalidateInterval = 1000;
        }
    }
}
