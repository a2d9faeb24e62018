/*
 * Paints a queue row's Name as a plain string cell.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Queue grid cell: the queue's name.
    /// </summary>
    public class QueueNamePainter : GridColumnStringPainter, IGridColumnPainter<QueueData>
    {
        public void Paint(QueueData item, IGridPaintEventArgs e)
        {
            // A null queue leaves the cell unpainted.
            if (item == null) return;
            base.Paint(item.Name, e);
        }
    }
}
