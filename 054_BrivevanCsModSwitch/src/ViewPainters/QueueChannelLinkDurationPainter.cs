using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Queue channel cell: how long the contact has waited, e.g. "02:05"; the column repaints every second.
    /// </summary>
    public class QueueChannelLinkDurationPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        public QueueChannelLinkDurationPainter(ChannelDataView view) : base(view)
        {
        }

        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            if (channelData == null) return;
            Prepare(channelData);
            base.Paint(Elapsed.Text(DateTime.Now - channelData.LastCustomQueueTime), e);
        }
    }
}
