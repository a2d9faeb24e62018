/*
 * A ChannelData grid column tied to QueueChannelLinkBNumberPainter, with no behaviour beyond
 * GridColumn's.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkBNumber : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Because the painter parameter is the concrete class, callers must supply exactly this
        /// painter type.
        /// </summary>
        public QueueChannelLinkBNumber(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkBNumberPainter painter)
            :base(provider, painter){}
    }
}
