/*
 * A ChannelData grid column fixed to QueueChannelLinkCustomerIdPainter, with all behaviour
 * inherited from GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCustomerId : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The concrete painter class in the signature blocks other painter types from being
        /// supplied.
        /// </summary>
        public QueueChannelLinkCustomerId(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCustomerIdPainter painter)
            :base(provider, painter){}
    }
}
