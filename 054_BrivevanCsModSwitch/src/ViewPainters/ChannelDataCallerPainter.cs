using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Transfer grid cell: the caller, as "Name (number)" or the number alone.
    /// </summary>
    public class ChannelDataCallerPainter : GridColumnStringPainter, IGridColumnPainter<ChannelData>
    {
        public void Paint(ChannelData item, IGridPaintEventArgs e)
        {
            if (item == null) return;
            base.Paint(string.IsNullOrEmpty(item.Name) ? item.Extension : item.Name + " (" + item.Extension + ")", e);
        }
    }
}
