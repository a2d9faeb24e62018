/*
 * Holds the paint settings and view state of one calendar column: the shown days (Periods), the
 * hour window, and the legend check rows. The grid calls Paint for each user row and the line and
 * time-line methods for the background; PaintPage does the same for a printed row. The area is
 * split into one band per period by GetDayWidth, which uses the CalendarItemColumn when
 * setCalendarItemColumn attached one and equal shares otherwise. Each item is clipped to the hours
 * of its band and stacked by GroupNumber within GroupSize rows. Line positions come only from the
 * attached column, so without one no hour lines are drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// Paints a user's appointments into the calendar column of the gantt: one band per day of the
    /// selected periods from DisplayHoursFrom to DisplayHoursTo, overlapping items side by side
    /// (CalendarItem.GroupNumber/GroupSize), coloured by the colour legends.
    /// </summary>
    public class CalendarItemPainter : IGridColumnPainter<CalendarUser>
    {
        private readonly CalendarItemColorProvider colors;
        /// <summary>
        /// Check state per legend template. A template with no entry counts as shown.
        /// </summary>
        private readonly Dictionary<ColorTemplate, bool> checkedcolorrows = new Dictionary<ColorTemplate, bool>();
        private CalendarItemColumn column;
        /// <summary>
        /// Entries are compared as midnight dates: IsInPeriods(day) uses day.Date and PaintTimeLine
        /// searches for DateTime.Today, so entries with a time part never match those.
        /// </summary>
        private List<DateTime> periods = new List<DateTime>(new DateTime[] { DateTime.Today });
        /// <summary>
        /// Default window runs from 07:00 to 18:00.
        /// </summary>
        private int displayHoursFrom = 7;
        private int displayHoursTo = 18;

        public event EventHandler DisplayHoursChanged;

        public CalendarItemPainter(CalendarItemColorProvider colors)
        {
            this.colors = colors;
            PaintSubject = true;
            PaintWithHourLines = true;
            PaintWithGrading = true;
            MinorLineColor = Color.Gainsboro;
            MajorLineColor = Color.DarkGray;
            TimeLineColor = Color.Red;
        }

        #region Settings
        public bool PaintSubject { get; set; }
        public bool PaintWithHourLines { get; set; }
        public bool PaintWithGrading { get; set; }
        public bool HidePreviousAppointments { get; set; }
        public Color MinorLineColor { get; set; }
        public Color MajorLineColor { get; set; }
        public Color TimeLineColor { get; set; }

        /// <summary>Font of the subject text; the grid's font when the skin sets none.</summary>
        public Font ItemSubjectFont { get; set; }
        /// <summary>Vertical offset of the subject text inside an item, in pixels.</summary>
        public int ItemSubjectOffsetY { get; set; }
        /// <summary>Share of the row height the items take (skin value, 1 = whole row).</summary>
        public float CalendarItemHeight { get; set; } = 1f;

        /// <summary>Width of the time column on a printed page.</summary>
        public int TimeWidth { get { return 40; } }

        public IEnumerable<DateTime> Periods
        {
            get { return periods; }
            // Copies the sequence, so later changes to the caller's collection do not affect
            // painting.
            set { periods = new List<DateTime>(value); }
        }

        public int DisplayHoursFrom
        {
            get { return displayHoursFrom; }
            // Each setter goes through SetDisplayHours, keeping the other bound as it is.
            set { SetDisplayHours(value, displayHoursTo); }
        }

        public int DisplayHoursTo
        {
            get { return displayHoursTo; }
            set { SetDisplayHours(displayHoursFrom, value); }
        }

        private void SetDisplayHours(int from, int to)
        {
            // Clamping keeps from within 0–23 and to within from+1 to 24. For example, setting
            // DisplayHoursTo = 5 while from is 7 gives to = 8, and setting DisplayHoursFrom = 30
            // with to = 18 gives 23 to 24.
            from = Math.Max(0, Math.Min(23, from));
            to = Math.Max(from + 1, Math.Min(24, to));
            // DisplayHoursChanged is raised only when the clamped values differ from the current
            // ones.
            if (from == displayHoursFrom && to == displayHoursTo)
                return;
            displayHoursFrom = from;
            displayHoursTo = to;
            if (DisplayHoursChanged != null)
                DisplayHoursChanged(this, EventArgs.Empty);
        }

        public int GetDisplayHoursBegin(DateTime day)
        {
            // The day is ignored, so every day uses the same hours.
            return displayHoursFrom;
        }

        public int GetDisplayHoursEnd(DateTime day)
        {
            return displayHoursTo;
        }

        internal void setCalendarItemColumn(CalendarItemColumn column)
        {
            this.column = column;
        }

        public int GetDayWidth(int periodIndex, int width)
        {
            if (column != null)
                return column.GetDayWidth(periodIndex, width);
            // Integer division leaves any remainder unused. For example, width 700 over 3 periods
            // gives 233 per band, and 1 pixel stays blank.
            return periods.Count == 0 ? width : width / periods.Count;
        }
        #endregion

        #region Legends
        /// <summary>Every legend row and whether its appointments are shown.</summary>
        public Dictionary<ColorTemplate, bool> Checkedcolorrows { get { return checkedcolorrows; } }

        public void ClearCLRows()
        {
            checkedcolorrows.Clear();
        }

        public void ShowCLRow(ColorTemplate template)
        {
            checkedcolorrows[template] = true;
        }

        public void HideCLRow(ColorTemplate template)
        {
            checkedcolorrows[template] = false;
        }

        /// <summary>False only when the item's legend row is unchecked.</summary>
        public bool HasActiveCategory(CalendarItem item)
        {
            ColorTemplate template = colors.Match(item);
            bool shown;
            // The item is shown when no template matches it, or when its template has no check
            // entry.
            return template == null || !checkedcolorrows.TryGetValue(template, out shown) || shown;
        }
        #endregion

        #region Periods
        public bool IsInPeriods(DateTime day)
        {
            return periods.Contains(day.Date);
        }

        public bool IsInPeriods(CalendarItem item)
        {
            foreach (DateTime day in periods)
            {
                // An item counts when it overlaps the display window of any period. The tests are
                // strict, so an item ending exactly at DisplayHoursFrom is excluded.
                if (item.PeriodBegin < day.AddHours(displayHoursTo) && item.PeriodEnd > day.AddHours(displayHoursFrom))
                    return true;
            }
            return false;
        }

        /// <summary>The items that are painted: shown legend, inside the periods, and not past when those are hidden.</summary>
        public Predicate<CalendarItem> UseItemPredicate
        {
            // With HidePreviousAppointments set, items that ended before the moment the predicate
            // runs are dropped.
            get { return item => HasActiveCategory(item) && IsInPeriods(item) && !(HidePreviousAppointments && item.PeriodEnd < DateTime.Now); }
        }

        /// <summary>Lays out the user's overlapping items for the current display hours.</summary>
        public void SetRelations(CalendarUser user)
        {
            // The layout is computed for the hours passed here. It does not follow later changes
            // of the display hours until this is called again.
            user.SetRelations(displayHoursFrom, displayHoursTo, d => TimeSpan.Zero, displayHoursFrom);
        }
        #endregion

        #region Painting
        public void PaintMinorLines(IGridPaintEventArgs e)
        {
            PaintMinorLines(e.ClipRectangle, e.Graphics);
        }

        public void PaintMinorLines(Rectangle r, Graphics g)
        {
            // Minor lines can be switched off with PaintWithHourLines; major lines are always
            // drawn when a column is attached.
            if (!PaintWithHourLines || column == null)
                return;
            using (Pen pen = new Pen(MinorLineColor))
                foreach (int x in column.MinorLinesXCoordinates)
                    g.DrawLine(pen, x, r.Top, x, r.Bottom);
        }

        public void PaintMajorLines(IGridPaintEventArgs e)
        {
            PaintMajorLines(e.ClipRectangle, e.Graphics);
        }

        public void PaintMajorLines(Rectangle r, Graphics g)
        {
            if (column == null)
                return;
            using (Pen pen = new Pen(MajorLineColor))
                foreach (int x in column.MajorLinesXCoordinates)
                    g.DrawLine(pen, x, r.Top, x, r.Bottom);
        }

        /// <summary>The red line at the current time, when today is shown.</summary>
        public void PaintTimeLine(IGridPaintEventArgs e)
        {
            // The line is drawn only when today's midnight date is one of the periods.
            int index = periods.IndexOf(DateTime.Today);
            if (index < 0)
                return;
            Rectangle day = DayRectangle(e.ClipRectangle, index);
            int x = XOf(day, DateTime.Now);
            // Strict bounds keep the line off the band edges. XOf clamps times outside the window
            // onto those edges.
            if (x > day.Left && x < day.Right)
                using (Pen pen = new Pen(TimeLineColor))
                    e.Graphics.DrawLine(pen, x, e.ClipRectangle.Top, x, e.ClipRectangle.Bottom);
        }

        public void Paint(CalendarUser user, IGridPaintEventArgs e)
        {
            if (user != null)
                PaintItems(user, e.Graphics, e.ClipRectangle, e.GridFont);
        }

        /// <summary>Paints one printed row.</summary>
        public void PaintPage(CalendarUser user, Graphics g, Rectangle r, int row, int subjectArea)
        {
            if (user == null)
                return;
            // The printed area leaves 3.2 × TimeWidth = 128 px on the left and subjectArea on the
            // right. For example, r.Width 1000 with subjectArea 200 leaves 672 px.
            Rectangle area = new Rectangle(r.X + (int)(TimeWidth * 3.2), r.Y, Math.Max(0, r.Width - (int)(TimeWidth * 3.2) - subjectArea), r.Height);
            // Printing uses a fixed Tahoma 8 font, which is disposed after the row is painted.
            using (Font font = new Font("Tahoma", 8f))
                PaintItems(user, g, area, font);
        }

        /// <summary>
        /// X position of t in a band of the given width that spans displayBegin to displayEnd,
        /// clamped to the band.
        /// </summary>
        public static int ToX(DateTime t, DateTime displayBegin, DateTime displayEnd, int width)
        {
            // For example, a window from 07:00 to 18:00 spans 660 minutes. t = 12:30 is 330
            // minutes in, so a width of 440 gives 220. Times before the window give 0 and times
            // after it give width.
            double span = (displayEnd - displayBegin).TotalMinutes;
            if (span <= 0)
                return 0;
            double minutes = Math.Max(0, Math.Min(span, (t - displayBegin).TotalMinutes));
            return (int)(width * minutes / span);
        }

        /// <summary>Width of the time from begin to end in the same band.</summary>
        public static int ToDX(DateTime begin, DateTime end, DateTime displayBegin, DateTime displayEnd, int width)
        {
            // Both ends are clamped, so the parts of the time outside the window add no width.
            return ToX(end, displayBegin, displayEnd, width) - ToX(begin, displayBegin, displayEnd, width);
        }

        private Rectangle DayRectangle(Rectangle r, int index)
        {
            int x = r.X;
            // The band's left edge is the sum of the widths of all earlier bands.
            for (int i = 0; i < index; i++)
                x += GetDayWidth(i, r.Width);
            return new Rectangle(x, r.Y, GetDayWidth(index, r.Width), r.Height);
        }

        private int XOf(Rectangle day, DateTime t)
        {
            // Hours are measured from the display start on t's own date. For example, with
            // 07:00–18:00 (11 h) and a band 220 px wide, 09:45 is 2.75 h in and lands at day.X +
            // 55.
            double hours = (t - t.Date.AddHours(displayHoursFrom)).TotalHours;
            double span = displayHoursTo - displayHoursFrom;
            return day.X + (int)(day.Width * Math.Max(0, Math.Min(span, hours)) / span);
        }

        private void PaintItems(CalendarUser user, Graphics g, Rectangle r, Font font)
        {
            Predicate<CalendarItem> use = UseItemPredicate;
            for (int i = 0; i < periods.Count; i++)
            {
                Rectangle day = DayRectangle(r, i);
                DateTime begin = periods[i].AddHours(displayHoursFrom);
                DateTime end = periods[i].AddHours(displayHoursTo);
                foreach (CalendarItem item in user.CalendarItems)
                {
                    // Items rejected by the predicate, or lying wholly outside this band's hours,
                    // are skipped.
                    if (!use(item) || item.PeriodEnd <= begin || item.PeriodBegin >= end)
                        continue;
                    // An item starting before the band is drawn from the band's left edge. One
                    // ending after it runs to the right edge.
                    int left = XOf(day, item.PeriodBegin < begin ? begin : item.PeriodBegin);
                    int right = item.PeriodEnd > end ? day.Right : XOf(day, item.PeriodEnd);
                    int size = Math.Max(1, item.GroupSize);
                    int number = Math.Max(1, Math.Min(item.GroupNumber, size));
                    // GroupSize is at least 1 and GroupNumber is clamped to 1..size. The height
                    // share is clamped to 0.1–1. For example, a row height of 42 with share 1 and
                    // size 2 gives h = 20, and item number 2 starts at r.Y + 21.
                    int h = Math.Max(1, (int)((r.Height - 2) * Math.Max(0.1f, Math.Min(1f, CalendarItemHeight))) / size);
                    Rectangle rect = new Rectangle(left, r.Y + 1 + (number - 1) * h, Math.Max(1, right - left), h);
                    ColorTemplate template = colors.Match(item);
                    Color back = template != null ? template.BackColor : colors.NoMatchBackColor;
                    Color fore = template != null ? template.ForeColor : Color.Black;
                    // Tentative items are drawn at half opacity (alpha 128) when grading is on.
                    if (PaintWithGrading && item.IsTentative)
                        back = Color.FromArgb(128, back);
                    using (Brush b = new SolidBrush(back))
                        g.FillRectangle(b, rect);
                    g.DrawRectangle(Pens.Gray, rect);
                    // The subject is drawn only in items wider than 10 px, on one line with an
                    // ellipsis. The skin font is preferred over the grid font.
                    if (PaintSubject && !string.IsNullOrEmpty(item.Subject) && rect.Width > 10)
                        using (Brush fb = new SolidBrush(fore))
                            g.DrawString(item.Subject, ItemSubjectFont ?? font, fb, new Rectangle(rect.X, rect.Y + ItemSubjectOffsetY, rect.Width, rect.Height), new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                }
            }
        }
        #endregion
    }
}
