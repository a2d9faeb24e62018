using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Transfer grid cell: how long the transfer has been going, e.g. "01:02:05"; the column repaints every second.
    /// </summary>
    public class SwitchChannelTransferTimePainter : GridColumnStringPainter, IGridColumnPainter<ChannelData>
    {
        public void Paint(ChannelData item, IGridPaintEventArgs e)
        {
            if (item == null) return;
            base.Paint(Elapsed.Text(DateTime.Now - item.LastCustomQueueTime), e);
        }
    }
}
