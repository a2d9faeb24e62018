/*
 * Draws a Jabber presence cell in a grid. The status becomes localized text for the tooltip, and a
 * status icon is chosen and drawn centred in the cell. The constructor loads the three icon images
 * once and builds a JabberStatusMisc from the language config. Paint then calls TranslateStatus
 * for the tooltip text, GetJabberIcon for the image and DrawIcon to render it. A status with no
 * icon leaves the cell with only its tooltip.
 */
using System.Drawing;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Drawing.Drawing2D;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    internal class JabberPresenceColumnPainter : IGridColumnPainter<Jabber>
    {
        /// <summary>
        /// The three icons are loaded from the application resources in the constructor and shared
        /// by every Paint call; availableIcon's size also sets the size and position of whichever
        /// icon is drawn.
        /// </summary>
        Image availableIcon = null;
        Image awayIcon = null;
        Image busybIcon = null;

        Font font = new Font("Tahoma", 8.0f);
        Brush brush = Brushes.Black;
        StringAlignment valignment = StringAlignment.Center;
        private bool sutShown = false;
        private LanguageConfig langconf = null;
        private JabberStatusMisc jabberStatusMisc = null;

        public JabberPresenceColumnPainter(LanguageConfig langconf) 
        {
            this.langconf = langconf;
            this.jabberStatusMisc = new JabberStatusMisc(langconf);
            availableIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.Jabber_available;
            awayIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.Jabber_away;
            busybIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.Jabber_busy;                                
        }

        public virtual Font Font { get { return (font); } set { font = value; } }
        public virtual Brush Brush { get { return (brush); } }
        public virtual StringAlignment VAlignment { get { return (valignment); } }

        public void Paint(Jabber u, IGridPaintEventArgs e)
        {
            string text = jabberStatusMisc.TranslateStatus(u.Status);
            Size size = e.Graphics.MeasureString(text, Font).ToSize();

            Rectangle textframe = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, size.Height));
            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;

            string tooltip = text;
            // TranslateStatus gives an empty string for statuses without wording, so the tooltip
            // can hold just the note: an OFFLINE contact with note "in a meeting" gets the tooltip
            // ": in a meeting".
            if (!string.IsNullOrEmpty(u.Text))
            {
                e.RegisterToolTip(tooltip + ": " + u.Text);
               
            }
            else 
            {
                e.RegisterToolTip(tooltip);               
            }
            
                        
            if (VAlignment == StringAlignment.Center)
            {
                textframe.Y += ((e.ClipRectangle.Height - size.Height) / 2);
            }
            else if (VAlignment == StringAlignment.Far)
            {
                textframe.Y += (e.ClipRectangle.Height - size.Height);
            }

            // Icons are drawn only for a collapsed row or for the first sub-row of an expanded
            // one; the other sub-rows stay blank.
            if (!e.IsExpanded || (e.ExpandedIndex == 0))
            {
                if (u != null)
                {
                    Image icon = GetJabberIcon(u.Status);
                    // NONE, OFFLINE, CONNECTING and any unlisted status have no icon, so Paint
                    // returns here without drawing.
                    if (icon == null)
                        return;
                    int x;
                    if (sutShown)
                    {
                        x = (int)((e.ClipRectangle.Width - availableIcon.Width) / 2 + availableIcon.Width * 0.75); 
                        
                    }
                    else
                    {
                        // Centring uses availableIcon's width rather than the chosen icon's: for a
                        // 40-pixel-wide cell and a 16-pixel icon, x = (40 - 16) / 2 = 12.
                        x = (e.ClipRectangle.Width - availableIcon.Width) / 2;
                    }

                    // The frame always takes availableIcon's size, so away and busy images are
                    // scaled into it when their sizes differ; for a 20-pixel-high cell and a
                    // 16-pixel icon, y = 2.
                    int y = (e.ClipRectangle.Height - availableIcon.Height) / 2;
                    Rectangle iconFrame = new Rectangle(e.ClipRectangle.X + x, e.ClipRectangle.Y + y, availableIcon.Width, availableIcon.Height);
                    DrawIcon(icon, iconFrame, e);
                    iconFrame.X -= (int)(icon.Width * 1.5);
                }

                return;
            }            
        }

        /// <summary>
        /// Does nothing for a null icon; otherwise passes the cell's BackColor to
        /// GScaleIcon.FadeToColor and draws the resulting bitmap stretched into frame.
        /// </summary>
        private void DrawIcon(Image icon, Rectangle frame, IGridPaintEventArgs e)
        {
            if (icon != null)
            {                
                GScaleIcon scaleIcon = new GScaleIcon(icon).FadeToColor(e.BackColor);
                e.Graphics.DrawImage(scaleIcon.Bitmap, frame);
            }
        }
        
        /// <summary>
        /// Away and extended-away share one image, as do both busy states; statuses mapped to null
        /// make Paint return without drawing.
        /// </summary>
        private Image GetJabberIcon(Status.StatusValue status)
        {
            switch (status)
            {
                case Status.StatusValue.NONE:
                    {
                        return null;
                    }
                case Status.StatusValue.OFFLINE:
                    {
                        return null;                                                                                             
                    }
                case Status.StatusValue.CONNECTING:
                    {
                        return null;
                    }
                case Status.StatusValue.ONLINE_DND:
                    {
                        return availableIcon;
                    }
                case Status.StatusValue.ONLINE_AWAY:
                    {
                        return awayIcon;
                    }
                case Status.StatusValue.ONLINE_XA:
                    {
                        return awayIcon;
                    }
                case Status.StatusValue.BUSY_DND:
                    {
                        return busybIcon;
                    }
                case Status.StatusValue.BUSY_IDLE:
                    {
                        return busybIcon;
                    }
                case Status.StatusValue.ONLINE_FFC:
                    {
                        return availableIcon;
                       
                    }                
                default:
                    return null;
            }
        }  
    }
}
