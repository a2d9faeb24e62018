/*
 * Builds a ChannelData grid column whose cells QueueChannelLinkStatusPainter renders. Like its
 * sibling columns, it only wires the provider and painter into GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkStatus : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Any ChannelData provider fits here. Only the painter type is fixed, and both arguments
        /// go unchanged to the base.
        /// </summary>
        public QueueChannelLinkStatus(IGridColumnDataProvider<Lib.Net.GateKeeper.services.Agent.Data.ChannelData, Lib.Net.GateKeeper.services.Agent.Data.ChannelData> provider, QueueChannelLinkStatusPainter painter) : base(provider, painter)
        {
        }
    }
}
