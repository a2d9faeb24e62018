/*
 * Pairs a ChannelData provider with a QueueChannelLinkQueueNamePainter to form one grid column.
 * The class holds no state or logic of its own, so all rendering comes from the painter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.ViewPainters;


namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkQueueName : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Accepts any ChannelData provider and fixes only the painter, passing both unchanged to
        /// the GridColumn base.
        /// </summary>
        public QueueChannelLinkQueueName(IGridColumnDataProvider<Lib.Net.GateKeeper.services.Agent.Data.ChannelData, Lib.Net.GateKeeper.services.Agent.Data.ChannelData> provider, QueueChannelLinkQueueNamePainter painter) : base(provider, painter)
        {
        }
    }
}
