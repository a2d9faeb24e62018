/*
 * Draws a Custom presence as a fixed-size icon centred in the cell. The icon is taken from a
 * caller-supplied map keyed by the status text, with the unknown icon as fallback, and the status
 * text is registered as the tooltip.
 */
using System.Collections.Generic;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class CustomPresenceColumnPainter : IGridColumnPainter<Custom>
    {
        /// <summary>
        /// Every icon is drawn scaled to 12x12 whatever its image size. For example, a 20x18 cell
        /// gives offsets (20-12)/2 = 4 and (18-12)/2 = 3.
        /// </summary>
        private const int IconSize = 12;
        private readonly Dictionary<string, Image> stateIcons;
        private readonly Image noIcon;

        public CustomPresenceColumnPainter(Dictionary<string, Image> stateIcons)
        {
            this.stateIcons = stateIcons;
            noIcon = Properties.Resources.unknown_icon;
        }

        public void Paint(Custom u, IGridPaintEventArgs e)
        {
            // The icon is looked up by the custom status text; a text without one draws the
            // unknown icon.
            Image customIcon;
            // A null Text is looked up as "", because Dictionary.TryGetValue throws on a null key.
            if (!stateIcons.TryGetValue(u.Text ?? "", out customIcon))
                customIcon = noIcon;
            Graphics g = e.Graphics;
            int xpos = e.ClipRectangle.Left + (e.ClipRectangle.Width - IconSize) / 2;
            int ypos = e.ClipRectangle.Top + (e.ClipRectangle.Height - IconSize) / 2;
            Rectangle frame = new Rectangle(xpos, ypos, IconSize, IconSize);
            g.DrawImage(customIcon, frame);
            e.RegisterToolTip(u.Text);
            
        }
    }
}
