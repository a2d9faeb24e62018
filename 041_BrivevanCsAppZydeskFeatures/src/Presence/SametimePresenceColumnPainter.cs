/*
 * Paints a Sametime presence cell: first a tooltip, then up to two icons, one for the chat state
 * and one for the phone state. The tooltip combines the texts from
 * SameTimeStatusMisc.TranslateStatus and TranslateSutStatus with the user's own text.
 * GetSametimeIcon and GetSutIcon pick the icons, and DrawIcon draws each one after
 * GScaleIcon.FadeToColor with the row's BackColor. All icon positions are computed from the online
 * icon's size.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    class SametimePresenceColumnPainter : IGridColumnPainter<Sametime>
    {
        private Image
            onlineIcon,
            awayIcon,
            meetingIcon,
            doNotDisturbIcon,
            sutBusy,
            sutDnd;
        private LanguageConfig langconf;
        private SameTimeStatusMisc sameTimeStatusMisc;
        /// <summary>
        /// Set once any painted user has a phone icon and never cleared, so from then on every cell
        /// this painter draws uses the two-icon layout.
        /// </summary>
        private bool sutShown = false;
        Font font = new Font("Tahoma", 8);
        Brush brush = Brushes.Black;
        StringAlignment valignment = StringAlignment.Center;

        public SametimePresenceColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;
            this.sameTimeStatusMisc = new SameTimeStatusMisc(langconf);
            onlineIcon = Resources.sametime_online;
            awayIcon = Resources.sametime_away;
            meetingIcon = Resources.sametime_meeting;
            doNotDisturbIcon = Resources.sametime_do_not_disturb;
            sutBusy = Resources.sametime_sut_busy;
            sutDnd = Resources.sametime_sut_dnd;
        }

        /// <summary>
        /// Font used to measure the status text; it can be overridden and set, while Brush and
        /// VAlignment can only be overridden.
        /// </summary>
        public virtual Font Font
        {
            get { return font; }
            set { font = value; }
        }
        public virtual Brush Brush
        {
            get { return brush; }
        }

        public virtual StringAlignment VAlignment
        {
            get { return valignment; }
        }

        public void Paint(Sametime u, IGridPaintEventArgs e)
        {
            if (u == null) return;
            // The tooltip is always registered before any icon is drawn.
            string sametimeStatus = sameTimeStatusMisc.TranslateStatus(u);
            string sutStatus = sameTimeStatusMisc.TranslateSutStatus(u);

            Size textSize = e.Graphics.MeasureString(sametimeStatus, Font).ToSize();
            Rectangle textBounds = new Rectangle(
                e.ClipRectangle.Location,
                new Size(e.ClipRectangle.Width, textSize.Height));

            StringFormat ellipsis = new StringFormat();
            ellipsis.Trimming = StringTrimming.EllipsisCharacter;

            // Tooltip is the chat status, then ", <phone label>: <phone status>" when a phone
            // status exists, then ": <text>" when the user has text.
            string newToolTip = sametimeStatus;
            if (sutStatus.Length > 0)
            {
                newToolTip += ", "+langconf.EntryString(LanguageIdentifiers.presence_sametime_phone)+": "+sutStatus;
            }
            if (!String.IsNullOrEmpty(u.Text))
            {
                e.RegisterToolTip(newToolTip + ": " + u.Text);
            }
            else
            {
                e.RegisterToolTip(newToolTip);
            }

            if (VAlignment == StringAlignment.Center)
            {
                textBounds.Y += (e.ClipRectangle.Height - textSize.Height) / 2;
            }
            else if (VAlignment == StringAlignment.Far)
            {
                textBounds.Y += (e.ClipRectangle.Height - textSize.Height);
            }
            // Icons go only on a collapsed cell or the first row of an expanded one; nothing is
            // drawn when neither state has an icon.
            if (!e.IsExpanded || e.ExpandedIndex == 0)
            {
                if (u == null) return;
                Image icon1 = GetSametimeIcon(u);
                Image icon2 = GetSutIcon(u);

                if (icon1 == null && icon2 == null) return;

                //Make sure to always show both icons, if one of them has to be displayed 
                if (icon2 != null) sutShown = true;

                int startX;
                // Example with a 60 px wide clip and a 16 px icon: the centred X is (60-16)/2 =
                // 22. With the two-icon layout the chat icon moves to 22 + 12 = 34 and the phone
                // icon sits 24 px to its left at 10. Without it, icon2 is null and only the
                // centred chat icon is drawn.
                if (sutShown)
                {
                    startX = (int)((e.ClipRectangle.Width - onlineIcon.Width) / 2 + onlineIcon.Width * 0.75f);
                }
                else
                {
                    startX = (e.ClipRectangle.Width - onlineIcon.Width) / 2;
                }
                int startY = (e.ClipRectangle.Height - onlineIcon.Height) / 2;
                Rectangle imageRectangle = new Rectangle(e.ClipRectangle.X + startX, e.ClipRectangle.Y + startY, onlineIcon.Width, onlineIcon.Height);
                DrawIcon(icon1, imageRectangle, e);
                imageRectangle.X -= (int)(onlineIcon.Width * 1.5f);
                DrawIcon(icon2, imageRectangle, e);
            }
        }

        /// <summary>
        /// A null icon is skipped, which lets Paint call this for both slots unconditionally.
        /// </summary>
        private void DrawIcon(Image icon, Rectangle frame, IGridPaintEventArgs e)
        {
            if (icon != null)
            {
                GScaleIcon scaled = new GScaleIcon(icon).FadeToColor(e.BackColor);
                e.Graphics.DrawImage(scaled.Bitmap, frame);
            }
        }
        /// <summary>
        /// Busy shares the away icon and In_meeting the online icon; Closed, EndConversation,
        /// Error, Idle, Reserved, Unknown and any unlisted state give no icon.
        /// </summary>
        private Image GetSametimeIcon(Sametime status)
        {
            switch (status.StState)
            {
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Closed:
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.EndConversation:
                    break;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Meeting:
                    return meetingIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Online:
                    return onlineIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Away:
                    return awayIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Busy:
                    return awayIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.DND:
                    return doNotDisturbIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Error:
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Idle:
                    break;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.In_meeting:
                    return onlineIcon;
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Reserved:
                case Lib.Net.GateKeeper.services.Data.Status.StStatus.Unknown:
                    break;
            }
            return null;
        }
        /// <summary>
        /// Only PhoneBusy and PhoneDND have icons; every other phone state returns null and so
        /// never sets sutShown.
        /// </summary>
        private Image GetSutIcon(Sametime status)
        {
            switch (status.StSuState)
            {
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.NoPhone:
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.NotSubscribed:
                    break;
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.PhoneBusy:
                    return sutBusy;
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.PhoneDND:
                    return sutDnd;
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.PhoneError:
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.Reserved:
                case Lib.Net.GateKeeper.services.Data.Status.SutStatus.Unknown:
                    break;
            }
            return null;
        }

    }
}
