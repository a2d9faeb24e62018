using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Transfer grid cell: where the contact is being transferred to, as "Name (number)" or the number alone.
    /// </summary>
    public class SwitchChannelReceiverPainter : GridColumnStringPainter, IGridColumnPainter<ChannelData>
    {
        public void Paint(ChannelData item, IGridPaintEventArgs e)
        {
            if (item == null) return;
            base.Paint(string.IsNullOrEmpty(item.TransferDestinationName) ? item.TransferDestination : item.TransferDestinationName + " (" + item.TransferDestination + ")", e);
        }
    }
}
