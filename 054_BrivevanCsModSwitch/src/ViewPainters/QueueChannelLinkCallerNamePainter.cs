using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Queue channel cell: the caller's name, or the number when there is no name.
    /// </summary>
    public class QueueChannelLinkCallerNamePainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        public QueueChannelLinkCallerNamePainter(ChannelDataView view) : base(view)
        {
        }

        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            if (channelData == null) return;
            Prepare(channelData);
            base.Paint(string.IsNullOrEmpty(channelData.Name) ? channelData.Extension : channelData.Name, e);
        }
    }
}
