/*
 * Paints the queue name of a waiting contact's channel as a plain string cell.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Queue channel cell: the queue the contact waits in.
    /// </summary>
    public class QueueChannelLinkQueueNamePainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        public QueueChannelLinkQueueNamePainter(ChannelDataView view) : base(view)
        {
        }

        /// <summary>
        /// A null row paints nothing. Otherwise Prepare runs before the base string painter draws
        /// the Queue value.
        /// </summary>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            if (channelData == null) return;
            Prepare(channelData);
            base.Paint(channelData.Queue, e);
        }
    }
}
