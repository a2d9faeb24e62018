/*
 * Shows a user's Activity in two grid columns, one as text and one as an icon, and defines the
 * painters and the enum of activity kinds they use. The description column hands the activity's
 * display name to the string painter base for drawing. The presence column parses the activity's
 * Icon string into ActivityState.ActivityType and picks a resource image for it. It fades that
 * image toward the row background, centres it in the cell and registers the display name as the
 * tooltip. Both columns use an invalidate interval of 60000 and an 18x18 minimum size.
 */
using System;
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    /// <summary>
    /// Text column for a user's Activity: the base GridColumn gets values from the data provider
    /// and rendering from the painter, so this class only sets header text and sizing.
    /// </summary>
    class ActivityDescriptionColumn : GridColumn<User, Activity>
    {
        private IGridColumnDataProvider<User, Activity> dataprovider;

        public ActivityDescriptionColumn(IGridColumnDataProvider<User, Activity> dataprovider,
            IGridColumnPainter<Activity> painter, string name) : base(dataprovider, painter)
        {
            Text = name;
            this.dataprovider = dataprovider;
            // Uses the same invalidate interval and minimum size as the other presence columns in
            // this namespace.
            InvalidateInterval = 60000;
            MinimumSize = new Size(18, 18);
        }
    }

    /// <summary>
    /// Reuses GridColumnStringPainter for the actual string drawing and only decides which text to
    /// pass to it.
    /// </summary>
    class ActivityColumnPainter : GridColumnStringPainter, IGridColumnPainter<Activity>
    {
        LanguageConfig langconf;

        public ActivityColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        public void Paint(Activity activity, IGridPaintEventArgs e)
        {
            if (activity != null)
            {
                // Only the first sub-row of an expanded entry gets the text, so an expanded user
                // shows the name once. A null activity leaves the cell empty.
                if (e.ExpandedIndex == 0)
                {
                    string text = activity.DisplayName;
                    base.Paint(text, e);
                }
            }
        }
    }

    /// <summary>
    /// Icon-only column for the same Activity value; header text is turned off, leaving the cell to
    /// the icon.
    /// </summary>
    class ActivityPresenceColumn : GridColumn<User, Activity>
    {
        private IGridColumnDataProvider<User, Activity> dataprovider;

        public ActivityPresenceColumn(IGridColumnDataProvider<User, Activity> dataprovider,
            IGridColumnPainter<Activity> painter, string name) : base(dataprovider, painter)
        {
            Text = name;
            this.dataprovider = dataprovider;
            InvalidateInterval = 60000;
            DrawHeaderText = false;
            MinimumSize = new Size(18, 18);
        }
    }

    class ActivityPresenceColumnPainter : IGridColumnPainter<Activity>
    {
        #region UserConfigurable Properties

        /// <summary>
        /// When true, the icon is shifted right by three quarters of its width from the centred
        /// position. It starts false.
        /// </summary>
        bool sutShown = false;

        /// <summary>
        /// Font used to measure the display name when sizing the text band.
        /// </summary>
        Font font = new Font("Tahoma", 8);

        Brush brush = Brushes.Black;
        public virtual Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public virtual Brush Brush => brush;


        StringAlignment valignment = StringAlignment.Center;
        public virtual StringAlignment VAlignment => valignment;
        #endregion



        private static string logId = "ActivityPresenceColPainter";

        LanguageConfig langconf;

        public ActivityPresenceColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        /// <summary>
        /// Takes the text from DisplayName and the icon kind from the Icon string, then works out a
        /// text band and draws the icon. Nothing is drawn for a null activity.
        /// </summary>
        public void Paint(Activity activity, IGridPaintEventArgs e)
        {
            if (activity != null)
            {
                string text = activity.DisplayName;
                ActivityState.ActivityType state;
                // Enum.TryParse accepts a member name or a number: "Lunch" or "2" both give Lunch.
                // A null or unrecognised string falls back to Default. A number outside 1..12,
                // such as "99", parses successfully and is handled by the default branch of
                // getActivityIcon.
                if (!Enum.TryParse(activity.Icon, out state))
                {
                    state = ActivityState.ActivityType.Default;
                }

                // Measuring "X" gives a one-line height, so the band has a sensible height even
                // when the display name is empty.
                Size size = e.Graphics.MeasureString("X", Font).ToSize();
                if (!string.IsNullOrEmpty(text))
                {
                    size = e.Graphics.MeasureString(text, Font).ToSize();
                    e.RegisterToolTip(text);
                }

                // The band spans the full cell width and is one measured line tall, starting at
                // the cell's top-left corner.
                Rectangle textframe = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, size.Height));
                //we want to trim with ... when the text is too wide
                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;

                //align text vertically
                if (VAlignment == StringAlignment.Center)
                {
                    // Centres the band vertically. For example, a 20-pixel cell and a 14-pixel
                    // line move it down (20-14)/2 = 3 pixels.
                    textframe.Y += (e.ClipRectangle.Height - size.Height) / 2;
                }
                else if (VAlignment == StringAlignment.Far)
                {
                    textframe.Y += (e.ClipRectangle.Height - size.Height);
                }

                // The icon is painted for a collapsed row, or only in the first sub-row of an
                // expanded one.
                if (!e.IsExpanded || e.ExpandedIndex == 0)
                {
                    Image activityIcon = getActivityIcon(state);
                    // A null resource leaves the cell without an icon.
                    if (activityIcon == null) return;
                    int xpos;
                    // Example: with a 40-pixel cell and a 16-pixel icon, the centred offset is
                    // (40-16)/2 = 12. With sutShown it becomes 12 + 16*0.75 = 24.
                    if (sutShown)
                        xpos = (int)((e.ClipRectangle.Width - activityIcon.Width) / 2 + activityIcon.Width * 0.75);
                    else
                        xpos = (e.ClipRectangle.Width - activityIcon.Width) / 2;

                    int ypos = (e.ClipRectangle.Height - activityIcon.Height) / 2;
                    Rectangle iconframe = new Rectangle(e.ClipRectangle.X + xpos, e.ClipRectangle.Y + ypos, activityIcon.Width, activityIcon.Height);
                    DrawIcon(activityIcon, iconframe, e);

                    iconframe.X -= (int)(activityIcon.Width * 1.5);
                }
            }
        }

        /// <summary>
        /// DrawImage with a Rectangle scales the bitmap to the frame. Callers pass a frame equal to
        /// the icon's own size, so no stretching happens there.
        /// </summary>
        private void DrawIcon(Image icon, Rectangle frame, IGridPaintEventArgs e)
        {
            if (icon != null)
            {
                //we always fade the icon to the background
                GScaleIcon scaling = new GScaleIcon(icon).FadeToColor(e.BackColor);
                e.Graphics.DrawImage(scaling.Bitmap, frame);
            }
        }

        /// <summary>
        /// Maps each named activity to its own resource image. Default and any undefined numeric
        /// value both get the check-circle image.
        /// </summary>
        private Image getActivityIcon(ActivityState.ActivityType activity)
        {
            switch (activity)
            {
                case ActivityState.ActivityType.Meeting: return Zydesk.Properties.Resources.activity_fa_users;
                case ActivityState.ActivityType.Lunch: return Zydesk.Properties.Resources.activity_fa_cutlery;
                case ActivityState.ActivityType.Sick: return Zydesk.Properties.Resources.activity_fa_medkit;
                case ActivityState.ActivityType.Vacation: return Zydesk.Properties.Resources.activity_fa_sun_o;
                case ActivityState.ActivityType.Gone: return Zydesk.Properties.Resources.activity_fa_home;
                case ActivityState.ActivityType.Business: return Zydesk.Properties.Resources.activity_fa_briefcase;
                case ActivityState.ActivityType.OfficeOut: return Zydesk.Properties.Resources.activity_fa_car;
                case ActivityState.ActivityType.Leave: return Zydesk.Properties.Resources.activity_fa_user_times;
                case ActivityState.ActivityType.PartTime: return Zydesk.Properties.Resources.activity_fa_clock_o;
                case ActivityState.ActivityType.Break: return Zydesk.Properties.Resources.activity_fa_coffee;
                case ActivityState.ActivityType.Unavailable: return Zydesk.Properties.Resources.activity_fa_times_circle;
                case ActivityState.ActivityType.Default: return Zydesk.Properties.Resources.activity_fa_check_circle;
                default: return Zydesk.Properties.Resources.activity_fa_check_circle;
            }
        }
    }

    public class ActivityState
    {
        /// <summary>
        /// Values are explicit, from 1 to 12, so a numeric Icon string maps by number. 0 is not a
        /// member, so "0" reaches the default icon.
        /// </summary>
        public enum ActivityType
        {
            Meeting = 1,          // 1
            Lunch = 2,          // 2
            Sick = 3,          // 3
            Vacation = 4,          // 4
            Gone = 5,          // 5
            Business = 6,          // 6
            OfficeOut = 7,          // 7
            Leave = 8,          // 8
            PartTime = 9,          // 9
            Break = 10,         // 10
            Unavailable = 11,         // 11
            Default = 12          // 12
        }
    }
}
