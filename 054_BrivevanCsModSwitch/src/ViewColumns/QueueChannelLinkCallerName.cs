/*
 * A ChannelData grid column fixed to QueueChannelLinkCallerNamePainter and otherwise identical to
 * GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkCallerName : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// The concrete painter type in the signature keeps this column from being built with any
        /// other painter.
        /// </summary>
        public QueueChannelLinkCallerName(IGridColumnDataProvider<ChannelData, ChannelData> provider, QueueChannelLinkCallerNamePainter painter)
            :base(provider, painter){}
    }
}
