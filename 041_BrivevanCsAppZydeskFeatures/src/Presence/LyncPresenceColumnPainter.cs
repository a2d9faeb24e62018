/*
 * Paints a Lync presence cell. An icon chosen from the record's forwarding and presence state is
 * drawn centred in the cell. A tooltip collects the status text, activity, status duration, note,
 * IP number, location and first forward target. The constructor loads the images from the
 * application resources and builds a LyncStatusMisc from the language config. Paint calls
 * TranslateStatus, ShowStatusDuration and TranslateStatusDuration for the text and getIcon for the
 * image. A forward on the record overrides presence when the icon is chosen.
 */
using System;
using System.Drawing;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Properties;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Text;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
    public class LyncPresenceColumnPainter : IGridColumnPainter<Lync>
    {
        /// <summary>
        /// Nine image fields, some sharing a resource: inactiveIcon loads the away image and
        /// busyInactiveIcon the busy image, so those states look the same as away and busy.
        /// </summary>
        Image onlineIcon = null;
        Image awayIcon = null;
        Image busyIcon = null;
        Image doNotDisturbIcon = null;
        Image offlineIcon = null;
        Image inactiveIcon = null;
        Image busyInactiveIcon = null;
        Image forwardedIcon = null;
        Image forwardedPermanentIcon = null;

        Font font = new Font("Tahoma", 8.0f);
        Brush brush = Brushes.Black;
        StringAlignment valignment = StringAlignment.Center;
        /// <summary>
        /// Used again in Paint for the forwarded-to label, so it is kept alongside the
        /// LyncStatusMisc built from it.
        /// </summary>
        private LanguageConfig langconf = null;
        private LyncStatusMisc lyncStatusMisc = null;

        public LyncPresenceColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;
            
            onlineIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_available;
            awayIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_away;
            busyIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_busy;
            doNotDisturbIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_do_not_disturb;
            inactiveIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_away;
            busyInactiveIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_busy;
            offlineIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.lync_offline;
            forwardedIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.phoneforwarded;
            forwardedPermanentIcon = Brivevan.Cs.App.Zydesk.Properties.Resources.phonepforwarded;
            lyncStatusMisc = new LyncStatusMisc(langconf);
        }

        public virtual Font Font { get { return (font); } set { font = value; } }
        public virtual Brush Brush { get { return (brush); } }
        public virtual StringAlignment VAlignment { get { return (valignment); } }

        public void Paint(Lync u, IGridPaintEventArgs e)
        {
            string text = lyncStatusMisc.TranslateStatus(u);
            string location = u.Location;
            
            Size size = e.Graphics.MeasureString(text, Font).ToSize();

            Rectangle textframe = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, size.Height));
            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;

            // The tooltip's first line holds status, activity, duration and note, followed by one
            // line each for IP number and location and then the forward target; for status "S",
            // activity "A", note "N" and no duration it starts "S (A): N".
            StringBuilder tooltip = new StringBuilder();
            tooltip.Append(text);
            if (!string.IsNullOrEmpty(u.LyncActivity))
            {
                tooltip.Append(" (" + u.LyncActivity + ")");
            }

            bool showStatusDuration = lyncStatusMisc.ShowStatusDuration(u.LyncState);
            if (showStatusDuration)
            {
                string ageInSeconds = u.AgeInSeconds;
                if (!string.IsNullOrEmpty(ageInSeconds))
                {
                    tooltip.Append(" " + lyncStatusMisc.TranslateStatusDuration(ageInSeconds) + " ");
                }
            }


            // u.Text is read without a null check, so the record must supply a non-null Text,
            // empty when there is no note; a line break is added in both branches so IP and
            // location start on new lines.
            if (u.Text.Length != 0)
            {
                tooltip.AppendLine(": " + u.Text);
            }
            else
            {
                tooltip.AppendLine();
            }

            if (!string.IsNullOrEmpty(u.LyncIpNumber))
            {
                tooltip.AppendLine(u.LyncIpNumber);
            }

            if (!string.IsNullOrEmpty(location))
            {
                tooltip.Append(location);
                tooltip.AppendLine();
            }

            // Forwards[0] is read only after checking Count, here and in getIcon.
            if (u.HasForward && u.Forwards.Count > 0 && !string.IsNullOrEmpty(u.Forwards[0].Target))
            {
                // "Forwarded to" is passed as EntryString's default text, and every "sip:" in the
                // target is removed, so "sip:1234" shows as "1234".
                tooltip.Append(langconf.EntryString(LanguageIdentifiers.lync_forwarded_to, "Forwarded to"));
                tooltip.Append(": " + u.Forwards[0].Target.Replace("sip:", ""));
            }

            // Trim drops the trailing line break and leading spaces; with an empty status text and
            // no activity, duration, note, IP, location or forward the result is empty and no
            // tooltip is registered.
            string msg = tooltip.ToString().Trim();
            if (msg.Length > 0)
            {
                e.RegisterToolTip(msg);
            }

            if (VAlignment == StringAlignment.Center)
            {
                textframe.Y += ((e.ClipRectangle.Height - size.Height) / 2);
            }
            else if (VAlignment == StringAlignment.Far)
            {
                textframe.Y += (e.ClipRectangle.Height - size.Height);
            }

            // The icon is drawn only for a collapsed row or the first sub-row of an expanded one.
            if (!e.IsExpanded || (e.ExpandedIndex == 0))
            {
                if (u != null)
                {
                    Image icon = getIcon(u);
                    if (icon != null)
                    {                        
                        // x centres the chosen icon's width, but y and the frame size use
                        // onlineIcon, so every image is drawn at onlineIcon's size: for a 40x20
                        // cell and 16x16 images, x = 12 and y = 2.
                        int x = (e.ClipRectangle.Width - icon.Width) / 2;
                        int y = (e.ClipRectangle.Height - onlineIcon.Height) / 2;
                        Rectangle iconFrame = new Rectangle(e.ClipRectangle.X + x, e.ClipRectangle.Y + y, onlineIcon.Width, onlineIcon.Height);

                        GScaleIcon scaleIcon = new GScaleIcon(icon); // non fading
                        e.Graphics.DrawImage(scaleIcon.Bitmap, iconFrame);
                    }
                }

                return;
            }            
        }




        /// <summary>
        /// Any forward on the record takes precedence over presence: the first forward's level
        /// picks the permanent image for PERMANENT and the ordinary forwarded image for any other
        /// level.
        /// </summary>
        private Image getIcon(Lync status)
        {
            if (status.HasForward && status.Forwards.Count > 0)
            {
                if (status.Forwards[0].ForwardLevel == ForwardLevel.PERMANENT)
                {
                    return forwardedPermanentIcon;
                }else
                    return forwardedIcon;
            }
            else
            {
                // Without a forward the presence state picks the image; NONE, OTHER and unlisted
                // states return null so Paint draws no icon, and OUT_TO_LUNCH shares the away
                // image. FORWARD and FORWARD_PERMANENT still give the forward images even when the
                // record holds no forward entries.
                switch (status.LyncState)
                {
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.NONE:
                        {
                            return null;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.ONLINE:
                        {
                            return onlineIcon;                                                                                        
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.AWAY:
                        {
                            return awayIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.BUSY:
                        {
                            return busyIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.DND:
                        {
                            return doNotDisturbIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.INACTIVE:
                        {
                            return inactiveIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.BUSY_IN_ACTIVE:
                        {
                            return busyInactiveIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.OFFLINE:
                        {
                            return offlineIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.OTHER:
                        {
                            return null;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.OUT_TO_LUNCH:
                        {
                            return awayIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.FORWARD:
                        {
                            return forwardedIcon;
                        }
                    case Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.FORWARD_PERMANENT:
                        {
                            return forwardedPermanentIcon;
                        }
                    default:
                        return null;
                }
            }
        }

    }
}
