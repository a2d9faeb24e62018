/*
 * Paints a channel status cell from what the switch channel data provider returns for it. The text
 * is offset 20 pixels to the right, and the icon is faded toward the cell background and drawn
 * near the left edge.
 */
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Mod.Switch.ViewProviders;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    public class ChannelDataHistoryPainter : GridColumnStringPainter, IGridColumnPainter<ChannelData>
    {
        SwitchChannelStatusDataProvider dataProvider;
        public ChannelDataHistoryPainter(SwitchChannelStatusDataProvider dataProvider)
        {
            this.dataProvider = dataProvider;
        }

        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            string content;
            GScaleIcon icon;
            // The provider fills both outputs from the channel and the paint arguments; empty text
            // or a null icon is simply skipped.
            dataProvider.GetLinkStatusData(channelData, e, out content, out icon);

            if (!string.IsNullOrEmpty(content))
            {
                base.Paint(content, Brush, e, 20);

            }

            if (icon != null)
            {
                var bitmap = icon.FadeToColor(e.BackColor).Bitmap;
                var srcRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                // Centred vertically: with a clip top of 10, a height of 20 and a 12-pixel bitmap,
                // the icon's top is 10 + 10 - 6 = 14.
                Point destOrigin = new Point(
                    e.ClipRectangle.Left + 2,
                    e.ClipRectangle.Top + e.ClipRectangle.Height / 2 - bitmap.Height / 2);
                Rectangle destRect = new Rectangle(destOrigin, bitmap.Size);
                e.Graphics.DrawImage(bitmap, destRect, srcRect, GraphicsUnit.Pixel);
            }
        }
    }
}
