/*
 * Declares a grid column over SwitchChannelQueueLink rows with no logic of its own.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueChannelLinkReceiver : GridColumn<SwitchChannelQueueLink, SwitchChannelQueueLink>
    {
        /// <summary>
        /// Accepts only the concrete QueueChannelLinkProvider and receiver painter, and hands both
        /// unchanged to the base constructor.
        /// </summary>
        public QueueChannelLinkReceiver(QueueChannelLinkProvider provider, QueueChannelLinkReceiverPainter painter) : 
            base(provider, painter)
        {

        }
    }
}
