/*
 * Paints the device call's state as its enum text into its grid cell; a null or empty call leaves
 * the cell blank.
 */
using System.Drawing;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка звонка устройства - состояние звонка.
    /// </summary>
    public class DeviceCallStatePainter : GridColumnStringPainter, IGridColumnPainter<DeviceCall>
    {
        private SolidBrush brush = new SolidBrush(Color.Black);

        public void Paint(DeviceCall call, IGridPaintEventArgs e)
        {
            if (call == null || call.IsEmpty)
                return;

            base.Paint(call.State.ToString(), e);
        }
    }
}
