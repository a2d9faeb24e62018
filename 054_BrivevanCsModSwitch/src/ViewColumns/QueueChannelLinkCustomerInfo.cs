/*
 * A ChannelData grid column tied to QueueChannelLinkCustomerInfoPainter; it adds nothing beyond
 * its base class.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCustomerInfo : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The provider and painter are forwarded as given, so rendering depends entirely on the
        /// painter.
        /// </summary>
        public QueueChannelLinkCustomerInfo(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCustomerInfoPainter painter)
            :base(provider, painter){}
    }
}
