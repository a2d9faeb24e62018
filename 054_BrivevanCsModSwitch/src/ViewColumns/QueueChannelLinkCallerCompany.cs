/*
 * A ChannelData grid column whose only distinguishing trait is its painter type,
 * QueueChannelLinkCallerCompanyPainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCallerCompany  : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The provider and this specific painter are forwarded to the base constructor unchanged.
        /// </summary>
        public QueueChannelLinkCallerCompany(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerCompanyPainter painter)
            :base(provider, painter){}
    }
}
