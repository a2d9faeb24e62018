/*
 * A ChannelData grid column tied to QueueChannelLinkCallerPriorityPainter; it adds nothing else to
 * GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCallerPriority : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The provider and the priority painter are forwarded unchanged, so any value handling
        /// lives in those two objects.
        /// </summary>
        public QueueChannelLinkCallerPriority(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerPriorityPainter painter)
            :base(provider, painter){}
    }
}
