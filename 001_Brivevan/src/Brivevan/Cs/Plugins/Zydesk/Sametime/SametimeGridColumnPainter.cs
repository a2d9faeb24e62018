/*
 * Paints one Sametime presence cell in the user grid and registers its tooltip. A status maps to a
 * localized text through TranslateStatus, used only for the tooltip, and to an icon through
 * getIcon. The icon is centered in the cell and faded toward the cell's background color. Statuses
 * without an icon draw nothing, and in expanded rows only the first sub-row gets the icon.
 */
using System;
using System.Drawing;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Sametime;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime
{
    class SametimeGridColumnPainter : IGridColumnPainter<Mod.Sametime.SametimeUser>
    {
        Image onlineIcon;
        Image awayIcon;
        Image meetingIcon;
        Image doNotDisturbIcon;
        Image offlineIcon;
        LanguageConfig langconf;

        /// <summary>
        /// Font is used only to measure the status text height; the brush and alignment are exposed
        /// as properties for the grid.
        /// </summary>
        Font font = new Font("Tahoma", 8);
        Brush brush = System.Drawing.Brushes.Black;
        StringAlignment valignment = StringAlignment.Center;

        public SametimeGridColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;

            this.onlineIcon = global::Sametime.Properties.Resources.sametime_online;
            this.awayIcon = global::Sametime.Properties.Resources.sametime_away;
            this.meetingIcon = global::Sametime.Properties.Resources.sametime_meeting;
            this.doNotDisturbIcon = global::Sametime.Properties.Resources.sametime_do_not_disturb;
            this.offlineIcon = global::Sametime.Properties.Resources.sametime_offline;
        }

		public virtual Font Font
		{
			get { return this.font; }
			set { this.font = value; }
		}

		public virtual Brush Brush
		{
			get { return this.brush; }
		}

		public virtual StringAlignment VAlignment
		{
			get { return valignment; }
		}

        /// <summary>
        /// A null user leaves the cell blank and registers no tooltip.
        /// </summary>
        public void Paint(SametimeUser u, IGridPaintEventArgs e)
        {
            if (u == null)
                return;

            // Offline and any unlisted status produce an empty string, so the tooltip then shows
            // just the description after ": ", or is empty.
            string text = TranslateStatus(u.Status);

            Size textsize = new Size();
            textsize.Height = e.Graphics.MeasureString(text, Font).ToSize().Height;

            // The text rectangle spans the cell width at the measured text height and is then
            // shifted vertically by the alignment below.
            Rectangle textrect = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, textsize.Height));

			StringFormat textformat = new StringFormat();
			textformat.Trimming = StringTrimming.EllipsisCharacter;

            // With a description the tooltip reads "status: description", for example "Away:
            // lunch"; without one it is the status text alone.
            if (u.StatusDescription != null)
                e.RegisterToolTip(text + ": " + u.StatusDescription);
            else
                e.RegisterToolTip(text);

			// Integer division centers downward: a cell 18 high with text 13 high moves the
			// rectangle down (18 - 13) / 2 = 2 pixels.
			if (VAlignment == StringAlignment.Center)
				textrect.Y += (e.ClipRectangle.Height - textsize.Height)/2;
			else if (VAlignment == StringAlignment.Far)
				textrect.Y += (e.ClipRectangle.Height - textsize.Height);


            // In an expanded row only sub-row 0 gets the icon, so one user does not show repeated
            // icons.
            if (!e.IsExpanded || e.ExpandedIndex == 0)
            {
                if(u != null)
                {
                    Image iconToDraw = getIcon(u.Status);
                    // A status with no icon returns before anything is drawn, leaving the cell
                    // empty apart from its tooltip.
                    if (iconToDraw == null)
                        return;
                    // Centers the icon in the cell: a 40-wide cell and a 16-wide icon give x = 12
                    // from the cell's left edge.
                    int x = (e.ClipRectangle.Width - iconToDraw.Width) / 2;
                    int y = (e.ClipRectangle.Height - iconToDraw.Height) / 2;
                    Rectangle iconDrawRectangle = new Rectangle(e.ClipRectangle.X + x, e.ClipRectangle.Y + y, iconToDraw.Width, iconToDraw.Height);
                    // The icon is faded toward the cell background before drawing, so it blends
                    // with selected or highlighted rows.
                    GScaleIcon fadedIcon = new GScaleIcon(iconToDraw).FadeToColor(e.BackColor);
   
                    e.Graphics.DrawImage(fadedIcon.Bitmap, iconDrawRectangle);
                }
            }
        }

        /// <summary>
        /// BeRightBack shares the online icon and Idle shares the away icon; Offline, LoggedOut,
        /// InACall, Busy, Inactive, OnThePhone and any other status return null, and no icon is
        /// drawn.
        /// </summary>
        Image getIcon(Status status)
        {
            switch (status)
            {
                case Status.BeRightBack:
                case Status.Active:
                    return onlineIcon;
                
                case Status.Away:
                    return awayIcon;
                
                case Status.Idle:
                    return awayIcon;
                
                case Status.DoNotDisturb:
                    return doNotDisturbIcon;

                case Status.InAMeeting:
                    return meetingIcon;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Each status except Offline and the default case maps to its own localized entry; those
        /// two give an empty string.
        /// </summary>
        String TranslateStatus(Status status)
        {
            switch (status)
            {
                case Status.Offline:
                    return "";

                case Status.LoggedOut:
                    return langconf.EntryString(LanguageIdentifiers.presenceLoggedOut);

                case Status.Idle:
                    return langconf.EntryString(LanguageIdentifiers.presenceIdle);

                case Status.Away:
                    return langconf.EntryString(LanguageIdentifiers.presenceAway);

                case Status.DoNotDisturb:
                    return langconf.EntryString(LanguageIdentifiers.presenceDND);

                case Status.InAMeeting:
                    return langconf.EntryString(LanguageIdentifiers.presenceInAMeeting);

                case Status.InACall:
                    return langconf.EntryString(LanguageIdentifiers.presenceInACall);

                case Status.Busy:
                    return langconf.EntryString(LanguageIdentifiers.presenceBusy);

                case Status.Inactive:
                    return langconf.EntryString(LanguageIdentifiers.presenceInactive);

                case Status.BeRightBack:
                    return langconf.EntryString(LanguageIdentifiers.presenceBeRightBack);
                
                case Status.OnThePhone:
                    return langconf.EntryString(LanguageIdentifiers.presenceOnThePhone);

                case Status.Active:
                    return langconf.EntryString(LanguageIdentifiers.presenceActive);

                default:
                    return "";
            }
        }
    }
}
