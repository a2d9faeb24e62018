/*
 * Draws a queue's colour marker at the left of a grid cell and returns how far text should be
 * shifted. The marker is a solid stripe, then a short fade to a translucent shade, then a fade to
 * transparent across the rest of the cell. A colour string that does not match draws nothing and
 * returns 0.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    class QueueNameColorPainter
    {
        public static int PaintQueue(IGridPaintEventArgs e, QueueData queueData)
        {
            string colorHex = queueData.Color;
            // The pattern needs "#" followed by six hex digits. The channels are then read from
            // string positions 1 to 6, so "#FF8000" gives R 255, G 128 and B 0.
            if (Regex.IsMatch(colorHex, "[#]([0-9]|[a-f]|[A-F]){6}\\b"))
            {
                int colorHexR = int.Parse(colorHex.Substring(1, 2), NumberStyles.HexNumber);
                int colorHexG = int.Parse(colorHex.Substring(3, 2), NumberStyles.HexNumber);
                int colorHexB = int.Parse(colorHex.Substring(5, 2), NumberStyles.HexNumber);

                var color = Color.FromArgb(colorHexR, colorHexG, colorHexB);
                int r = color.R;
                int g = color.G;
                int b = color.B;
                int w = 8;
                // The same hue at alpha 30 of 255 serves as the middle colour stop.
                var gradientColor = Color.FromArgb(30, r, g, b);
                var exitColor = Color.Transparent;

                var g2d = e.Graphics;
                var rect = e.ClipRectangle;
                var solidBrush = new SolidBrush(color);
                // A solid stripe 4 pixels wide, covering X to X+3.
                g2d.FillRectangle(
                    solidBrush,
                    new Rectangle(rect.X, rect.Y, 4, rect.Height));
                solidBrush.Dispose();
                var gradient1 = new LinearGradientBrush(
                    new Point(rect.X + 3, rect.Y), 
                    new Point(rect.X + w, rect.Y), 
                    color,
                    gradientColor);

                // The first fade runs over X+3 with width w-3 = 5, from the full colour to the
                // translucent shade.
                g2d.FillRectangle(
                    gradient1,
                    new Rectangle(new Point(rect.X + 3, rect.Top), new Size(w-3, rect.Height)));
                gradient1.Dispose();
                var gradient2 = new LinearGradientBrush(
                    new Point(rect.X + w - 1, rect.Y), 
                    new Point(rect.X + rect.Width, rect.Y), 
                    gradientColor,
                    exitColor);
                // The second band starts at X+7, overlapping the first by one pixel, and is
                // rect.Width - 9 wide.
                g2d.FillRectangle(
                    gradient2,
                    new Rectangle(new Point(rect.X + w - 1, rect.Top), new Size(rect.Width - (w) - 1, rect.Height)));
                gradient2.Dispose();
                // With w = 8, callers get a text offset of 10 pixels.
                return w + 2;
            }
            else
                return 0;
        }
    }
}
