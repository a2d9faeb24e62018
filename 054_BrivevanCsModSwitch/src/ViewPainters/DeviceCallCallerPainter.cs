/*
 * Paints the caller number of a device call into its grid cell, leaving the cell blank when there
 * is no call or the call is empty.
 */
using System.Drawing;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка звонка устройства - номер вызывающего.
    /// </summary>
    public class DeviceCallCallerPainter : GridColumnStringPainter, IGridColumnPainter<DeviceCall>
    {
        private SolidBrush brush = new SolidBrush(Color.Black);

        public void Paint(DeviceCall call, IGridPaintEventArgs e)
        {
            if (call == null || call.IsEmpty)
                return;

            base.Paint(call.CallerNumber, e);
        }
    }
}
