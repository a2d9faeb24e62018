/*
 * Grid column for SwitchChannelQueueLink items that pairs a data provider with
 * QueueChannelLinkColorCodePainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkColorCode: GridColumn<SwitchChannelQueueLink, SwitchChannelQueueLink>
    {
         /// <summary>
         /// Both arguments go unchanged to GridColumn; no other setup happens here.
         /// </summary>
         public QueueChannelLinkColorCode(IGridColumnDataProvider<SwitchChannelQueueLink,SwitchChannelQueueLink> provider, QueueChannelLinkColorCodePainter painter): base(provider,painter)
         {
         }
    }
}
