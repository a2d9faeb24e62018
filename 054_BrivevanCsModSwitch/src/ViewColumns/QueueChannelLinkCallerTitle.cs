/*
 * A ChannelData grid column that differs from its siblings only in requiring
 * QueueChannelLinkCallerTitlePainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCallerTitle : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Both arguments are passed straight to the base constructor.
        /// </summary>
        public QueueChannelLinkCallerTitle(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerTitlePainter painter)
            :base(provider, painter){}
    }
}
