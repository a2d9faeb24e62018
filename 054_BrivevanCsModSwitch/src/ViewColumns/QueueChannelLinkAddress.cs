/*
 * A ChannelData grid column tied to QueueChannelLinkCallerAddressPainter; everything else is
 * inherited from GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkAddress : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The parameter takes the concrete painter class, not IGridColumnPainter, so no other
        /// painter can be passed in.
        /// </summary>
        public QueueChannelLinkAddress(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerAddressPainter painter)
            :base(provider, painter){}
    }
}
