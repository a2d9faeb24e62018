/*
 * Renders a busy line: a bitmap strip in which each time segment is tinted from BackColor toward
 * ForeColor by the share of mapped users busy in it. Paint rebuilds the bitmap at clip size on
 * every call. CreateBitmap loads IsBookFreetime items for every user in UserMap and fills the
 * background. It then cuts the width into one slice per entry in Periods, using the calendar item
 * painter's day widths. PaintItems splits each day's displayed hours at every item boundary,
 * records in Displaymatrix which user names fall in each segment, then colours the segments.
 * Displaymatrix is public and stays filled until the next rebuild.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Mod.Calendar;

    internal class TimeBusyLinePainter {
        private const string logId = "TimeBusyLinePainter";

        public Color BackColor { get { return this.backColor; } set { this.backColor = value; } }
        public Color ForeColor { set { this.foreColor = value; } }
        public Color TextColor { get { return this.textColor; } set { this.textColor = value; } }
        public Color HourLinesColor { get { return this.hourLinesColor; } set { this.hourLinesColor = value; } }
        public Color DayLinesColor { get { return this.dayLinesColor; } set { this.dayLinesColor = value; } }
        public Color FrameColor { get { return this.frameColor; } set { this.frameColor = value; } }

        public int ColorSteps { set { colorSteps = value; } }
        /// <summary>
        /// backColor fills the whole bitmap first and is the zero end of the blend; foreColor is
        /// the full end.
        /// </summary>
        private Color backColor = Color.FromArgb(255, 255, 255);
        private Color foreColor = Color.FromArgb(255, 0, 0);
        private Color textColor = Color.FromArgb(255, 255, 255);
        private Color hourLinesColor = Color.FromArgb(220, 220, 220); 
        private Color dayLinesColor = Color.FromArgb(255, 255, 255);
        private Color frameColor = Color.FromArgb(175, 175, 175);

        /// <summary>
        /// 0 means continuous shading. A positive value rounds the busy fraction up to the next
        /// multiple of 1/colorSteps.
        /// </summary>
        private int colorSteps = 0;
        private List<DateTime> periods = new List<DateTime>();
        /// <summary>
        /// Each entry is one day, drawn left to right. The getter returns the internal list itself,
        /// and the lock is held only while the reference is returned. The setter replaces the
        /// contents under the lock.
        /// </summary>
        public IEnumerable<DateTime> Periods {
            get {
                using (ZyLock.Lock(this.periods, "-")) {
                    return this.periods;
                }
            }
            set {
                using (ZyLock.Lock(this.periods, "-")) {
                    this.periods.Clear();
                    this.periods.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Maps user id to display name. The keys decide whose items are loaded, the values are
        /// what Displaymatrix records, and the count is the denominator of the busy fraction.
        /// </summary>
        private Dictionary<int, String> usermap = new Dictionary<int, string>();
        public Dictionary<int, String> UserMap {
            get { return this.usermap; }
        }

        /// <summary>
        /// Maps each segment rectangle (x, width, height 1) to the distinct names busy during it.
        /// Cleared at the start of every rebuild.
        /// </summary>
        private Dictionary<Rectangle, List<String>> displaymatrix = new Dictionary<Rectangle, List<string>>();
        public Dictionary<Rectangle, List<String>> Displaymatrix {
            get { return this.displaymatrix; }
        }

        private Bitmap bitmap;

        /// <summary>
        /// Supplies day widths, displayed hour ranges and the time-to-pixel conversions.
        /// </summary>
        private CalendarItemPainter calendarItemPainter;

        #region Constructors
        public TimeBusyLinePainter( CalendarItemProvider calendarItemProvider,
                                    CalendarItemPainter calendarItemPainter,
                                    CalendarItemColumn calendarItemColumn) {
            this.calendarItemPainter = calendarItemPainter;
        }
        #endregion

        /// <summary>
        /// Nothing is drawn without users or periods. The bitmap matches the clip rectangle and is
        /// drawn at its location.
        /// </summary>
        public void Paint(PaintEventArgs e) {
            if (this.usermap.Count > 0 && this.periods.Count > 0) {
                this.CreateBitmap(e.ClipRectangle.Size);
                e.Graphics.DrawImage(this.bitmap, e.ClipRectangle.Location);
            }
        }

        private void CreateBitmap(Size size) {
            try {
                // A zero-sized clip skips the rebuild entirely.
                if(size.Width>0 && size.Height>0)
                using(ZyLock.Lock(this.usermap, "-")){
                    this.displaymatrix.Clear();
                    this.bitmap = new System.Drawing.Bitmap(size.Width, size.Height);
                    // With more than 100 users, or more than 200 collected items, the method
                    // returns right after creating the new bitmap. Paint then draws that empty
                    // bitmap.
                    if (this.usermap.Count > (100)) {
                        return;
                    }
                    List<CalendarItem> items = this.GetItems(new List<int>( this.usermap.Keys));
                    if (items.Count > 200) {
                        return;
                    }

                    // Paint backColor
                    for (int x = 0; x < size.Width; x++)
                        for (int y = 0; y < size.Height; y++)
                            this.bitmap.SetPixel(x, y, this.backColor);

                    // calcSeparators relies on this order, because it stops at the first item that
                    // begins after the view end.
                    items.Sort();
                    int currentX = 0;
                    // Day slices sit side by side. Widths 100, 100, 120 put the slices at x = 0,
                    // 100 and 200.
                    for (int i = 0; i < this.periods.Count; i++) {
                        int dayWidth = this.calendarItemPainter.GetDayWidth(i, size.Width);
                        Rectangle drawRect = new Rectangle(currentX, 0, dayWidth, this.bitmap.Height);
                        this.PaintItems(this.bitmap, drawRect, items, periods[i]);
                        currentX += dayWidth;
                    }
                }
            } catch (Exception e) {
                Log.LogExceptionLowLevel(logId, "CreateBitmap exception: ", e);
            }
            
        }

        /// <summary>
        /// Keeps only IsBookFreetime items. Once 210 are collected, the break ends the current
        /// user's loop, and every later user breaks at its first free-time item. The result never
        /// exceeds 210.
        /// </summary>
        private List<CalendarItem> GetItems(IEnumerable<int> uids) {
            List<CalendarItem> items = new List<CalendarItem>();
            foreach (int uid in uids) {
                CalendarUser queryUser = CalendarUser.FromUserID(uid);
                foreach (CalendarItem calItem in queryUser.CalendarItems) {
                    if (calItem.IsBookFreetime) {
                        if (items.Count < 210) {
                            items.Add(calItem);
                        }else {
                            break;
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Returns the sorted begin and end times of every item that overlaps the view, plus an
        /// index range [first, last) to scan later. last is one past the item where the loop
        /// stopped, so the item that caused the break is included. With no overlap, first stays
        /// int.MaxValue and the later scan does nothing. Shared boundaries appear twice, which
        /// gives zero-length segments.
        /// </summary>
        private List<DateTime> calcSeparators(List<CalendarItem> items, DateTime beginView, DateTime endView, out int first, out int last) {
            List<DateTime> seperators = new List<DateTime>();
            first = int.MaxValue;
            last = 0;
            for (int i = 0; i < items.Count; i++) {
                last = i + 1;
                if (items[i].PeriodBegin > endView) {
                    break;
                }
                if (items[i].PeriodEnd > beginView && items[i].PeriodBegin < endView) {
                    if (first > i) {
                        first = i;
                    }
                    seperators.Add(items[i].PeriodBegin);
                    seperators.Add(items[i].PeriodEnd);
                }
            }
            seperators.Sort();
            return seperators;
        }

        private void PaintItems2(  Bitmap bitmap,
                                            Rectangle drawRect,
                                            List<CalendarItem> items,
                                            DateTime day) {

        }

        private void PaintItems(    Bitmap bitmap,
                                            Rectangle drawRect,
                                            List<CalendarItem> items,
                                            DateTime day) {
            // The visible window of this day runs from day plus the painter's begin hour to day
            // plus its end hour.
            DateTime displayBegin
                    = day.AddHours(this.calendarItemPainter.GetDisplayHoursBegin(day));
            DateTime displayEnd
                = day.AddHours(this.calendarItemPainter.GetDisplayHoursEnd(day));

            int firstItem;
            int lastItem;
            List<DateTime> seperators
                                = this.calcSeparators(items,
                                displayBegin, displayEnd, out firstItem, out lastItem);

            using(ZyLock.Lock(this.usermap, "-")) {
                // Each adjacent pair of separators is one segment. It is turned into pixels within
                // the slice and then shifted by the slice's X. Segments that round to the same x
                // and width share one key, so their names merge.
                for (int i = 1; i < seperators.Count; i++) {
                    try {
                        int begin = CalendarItemPainter.ToX(seperators[i - 1], displayBegin, displayEnd, drawRect.Width);
                        int duration = CalendarItemPainter.ToDX(seperators[i - 1], seperators[i], displayBegin, displayEnd, drawRect.Width);

                        Rectangle coloredRect = new Rectangle(begin + drawRect.X, 0, duration, 1);

                        if (!this.displaymatrix.ContainsKey(coloredRect)) {
                            this.displaymatrix.Add(coloredRect, new List<string>());
                        }

                        // Only the scan range from calcSeparators is checked. Items of users
                        // missing from UserMap are skipped, and each name is added at most once
                        // per segment.
                        for (int item = firstItem; item < lastItem; item++) {
                            if (items[item].PeriodEnd > displayBegin && items[item].PeriodBegin < displayEnd) {
                                if (items[item].PeriodEnd > seperators[i - 1] && items[item].PeriodBegin < seperators[i]) {
                                    if (this.usermap.ContainsKey(items[item].UserId) && !this.displaymatrix[coloredRect].Contains(this.usermap[items[item].UserId])) {
                                        this.displaymatrix[coloredRect].Add(this.usermap[items[item].UserId]);
                                    }
                                }
                            }
                        }
                    } catch (Exception e) {
                        Log.LogExceptionLowLevel(logId, "PaintItems (1) Error", e);
                    }
                }

                int total = this.usermap.Count;
                if (total > 0) {
                    // Iterates every rectangle collected so far in this rebuild, including those
                    // of earlier days, which are repainted with the same colours.
                    foreach (Rectangle rect in this.displaymatrix.Keys) {
                        try {
                            // Example: 3 of 4 users busy gives 0.75. With colorSteps 2 that
                            // becomes ceil(1.5)/2 = 1.0. Without steps, red fore and white back
                            // give R = 255 and G = B = (int)(255 * 0.25) = 63.
                            float colorFraction = (float) this.displaymatrix[rect].Count / total;

                            if (this.colorSteps > 0) {
                                colorFraction *= this.colorSteps;
                                colorFraction = (float) Math.Ceiling(colorFraction) / this.colorSteps;
                            }
                            int colorShift = (int)(255 * colorFraction);

                            int red = (int) (this.foreColor.R * colorFraction + this.backColor.R * (1-colorFraction));
                            int green = (int) (this.foreColor.G * colorFraction + this.backColor.G * (1-colorFraction));
                            int blue = (int) (this.foreColor.B * colorFraction + this.backColor.B * (1-colorFraction));
                            if (red >= 0 && green >= 0 && blue >= 0) {
                                Color c = Color.FromArgb(red, green, blue);
                                // Fills columns Left through Right inclusive, one pixel past the
                                // segment's width, clipped to the bitmap, over the full height.
                                int endLine = Math.Min(rect.Right + 1, bitmap.Width);
                                for (int x = rect.Left; x < endLine; x++) {
                                    for (int y = 0; y < bitmap.Height; y++) {
                                        bitmap.SetPixel(x, y, c);
                                    }
                                }
                            } else {
                                Log.LogErrorLowLevel(logId, "Trying to draw busyline with negative colors. Skipping! Fraction: " + colorFraction.ToString());
                            }
                        } catch(Exception e) {
                            Log.LogExceptionLowLevel(logId, "PaintItems (2) Error", e);
                        }
                    }
                }
            }
        }
    }
}
