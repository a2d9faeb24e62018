/*
 * Draws a camp cell: when the camp has camped calls, a faded icon is centred vertically at the
 * left edge and the count follows as "(n)", shifted right by the icon width. A null camp, or one
 * with no camped calls, leaves the cell blank.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.Properties;
using System.Drawing;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    public class CampOnBusyPainter : GridColumnStringPainter, IGridColumnPainter<Camp>
    {
        /// <summary>
        /// A blank 12×12 bitmap is used until the Bitmap setter supplies a real image.
        /// </summary>
        private GScaleIcon icon = new GScaleIcon(new Bitmap(12, 12));

        public Bitmap Bitmap { set { icon = new GScaleIcon(value); } }

        public void Paint(Camp camp, IGridPaintEventArgs e)
        {
            if (camp != null)
            {
                if (camp.HasCampedCalls)
                {
                    e.Graphics.DrawImageUnscaledAndClipped(
                        icon.FadeToColor(e.BackColor).Bitmap,
                        new Rectangle(
                            new Point(
                                e.ClipRectangle.X, 
                                e.ClipRectangle.Y + e.ClipRectangle.Height / 2 - icon.Bitmap.Height / 2),
                            icon.Bitmap.Size));
                    // For CampCount 3 the text is "(3)", starting just after the icon's width.
                    base.Paint(
                        string.Format("({0})", camp.CampCount),
                        Brush,
                        e,
                        icon.Bitmap.Width);
                }
            }
        }
    }
}
