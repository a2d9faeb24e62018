/*
 * Draws a grid column that turns each user's calendar into a time axis, dividing the column width
 * among the days in Periods; more than seven days switches to a week view that groups the days
 * into calendar weeks. Changing Periods or clicking a header segment sets the expanded index, and
 * SetLineCoordinates then rebuilds the major and minor line x positions through GetDayWidth. The
 * painter gets this column in the constructor and draws the background lines and the items. The
 * header shows date or week labels, plus hour labels in day view, and drops any label that would
 * overlap its neighbour. A single click waits on a timer for the system double-click time, so a
 * double click can cancel it and raise CalendarItemClicked instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
    /// <summary>
    /// Kalendereintragsspalte im Kalendermodul
    /// </summary>
    class CalendarItemColumn : GridColumn<User, CalendarUser>, IPrintable<User>
    {
        #region Members

        /// <summary>
        /// Index der aktuell aufgeklappten Kategorie (-1 = keine)
        /// </summary>
        int expanded = -1;

        /// <summary>
        /// Breitendifferez zwischen Subjektbereich und aktuell aufgeklappten Bereich
        /// </summary>
        const int expandedWidthPercentage = 70;

        /// <summary>
        /// Breite des aufgeklappten Subjektbereichs in Pixeln
        /// </summary>
        int subjectArea = 200;

        /// <summary>
        /// Number of days in the expanded week, set by ColumnHeaderClick through GetWeekSize; in
        /// week view GetDayWidth divides the expanded share of the width by it.
        /// </summary>
        int expandedWeekDayCount = 0;

        /// <summary>
        /// Week-of-year number of the expanded week, or -1 when none is expanded; GetDayWidth
        /// compares each day's week number against it.
        /// </summary>
        int expandedWeek = 0;

        //LanguageConfig

        string weekString = "Week";

        /// <summary>
        /// Datumsschrift
        /// </summary>
        Font datefont = new Font("Tahoma", 7);

        /// <summary>
        /// Stundenschrift
        /// </summary>
        Font hourfont = new Font("Tahoma", 7);

        /// <summary>
        /// Textfarbe
        /// </summary>
        Brush headerforebrush = new SolidBrush(Color.Black);

        #region Line Configuration

        /// <summary>
        /// X-Koordinaten zur Positionierung der Hilfslinien
        /// </summary>
        int[] minorlinesxcoordinates = new int[] { };

        /// <summary>
        /// X-Koordinaten zur Positionierung der Hauptlinien
        /// </summary>
        int[] majorlinesxcoordinates = new int[] { };

        #endregion

        /// <summary>
        /// Darzustellender Zeitraum
        /// </summary>
        List<DateTime> periods = new List<DateTime>(new DateTime[] { DateTime.Today });

        /// <summary>
        /// Modus im aktuellen Wochenmodus?
        /// </summary>
        bool weekview = false;

        #endregion

        /// <summary>
        /// Ereignis bei Doppelklick auf Aktivität
        /// </summary>
        public event TagEventHandler<CalendarItemColumn, CalendarItem> CalendarItemClicked;

        /// <summary>
        /// Raised by the click timer's Elapsed handler, which runs on a thread-pool thread because
        /// no SynchronizingObject is set on the timer here.
        /// </summary>
        public event TagEventHandler<CalendarItemColumn, CalendarItem> CalendarItemSingleClicked;

        /// <summary>
        /// Schrift des Datumsbereichs
        /// </summary>
        public Font DateFont { set { datefont = value; } }

        /// <summary>
        /// Schrift des Stundenbereichs
        /// </summary>
        public Font HourFont { set { hourfont = value; } }

        /// <summary>
        /// Vordergrundfarbe der Header
        /// </summary>
        public Color HeaderForeColor { set { headerforebrush = new SolidBrush(value); } }

        /// <summary>
        /// X Koordinaten der Hilfslinien
        /// </summary>
        public int[] MinorLinesXCoordinates { get { return minorlinesxcoordinates; } }

        /// <summary>
        /// X Koordinaten der Hauptlinien
        /// </summary>
        public int[] MajorLinesXCoordinates { get { return majorlinesxcoordinates; } }

        /// <summary>
        /// Darzustellender Zeitbereich
        /// </summary>
        public IEnumerable<DateTime> Periods
        {
            get { return periods; }
            set
            {
                // Copies the sequence, then resets the expanded index because an old index would
                // now point at a different day; 14 days gives week view and 7 days gives day view.
                periods = new List<DateTime>(value);
                expanded = -1;
                weekview = false;
                if (periods.Count > 7)
                    weekview = true;
                // The parameterless overload clears the size cache, so the lines are rebuilt even
                // when the column size has not changed.
                SetLineCoordinates();
                Invalidate();
            }
        }

        public bool Weekview
        {
            get { return weekview; }
        }

        /// <summary>
        /// The same object the base class receives as its painter, kept under its concrete type for
        /// the display-hour and line-painting calls.
        /// </summary>
        CalendarItemPainter itempainter;

        DatepickerConfig datepickerconfig;

        public CalendarItemColumn(IGridColumnDataProvider<User, CalendarUser> dataProvider, CalendarItemPainter painter, LanguageConfig langconfig, DatepickerConfig datepickerconfig)
            : base(dataProvider, painter)
        {
            // The column draws its own header in PaintHeader, so the base header text is switched
            // off.
            Text = langconfig.EntryString(LanguageIdentifiers.time_gantt_column);
            weekString = langconfig.EntryString(LanguageIdentifiers.time_gantt_column_week);
            DrawHeaderText = false;
            itempainter = painter;
            // Gives the painter a reference back to this column.
            painter.setCalendarItemColumn(this);
            this.datepickerconfig = datepickerconfig;

            InvalidateInterval = 30 * 1000;
            ExpandedClearFirstRow = true;
            UseDelayedPainting = true;
            MinimumSize = new Size(30, 0);

            // The one-shot interval equals the system double-click time, so a single click only
            // counts once no second click has arrived in that time.
            clickTimer = new System.Timers.Timer(SystemInformation.DoubleClickTime);
            clickTimer.AutoReset = false;
            clickTimer.Elapsed += new System.Timers.ElapsedEventHandler(clickTimer_Elapsed);
        }

        /// <summary>
        /// Finds which segment between major lines was clicked. The bounds are the left edge, each
        /// major line and the right edge. Example: X=0, width 300, three unexpanded days with lines
        /// at 100 and 200 give [0,100,200,300]; a click at 150 matches i=2 and expands segment 1,
        /// and a second click there collapses it. A click exactly on a bound matches nothing and
        /// leaves the state unchanged.
        /// </summary>
        public override void ColumnHeaderClick(Point p)
        {
            // In day view the segments are days; in week view the major lines are week bounds, so
            // the index counts weeks.
            int[] coord = majorlinesxcoordinates;
            if (coord.Length > 0)
            {
                List<int> total = new List<int>();
                total.Add(Location.X);
                total.AddRange(coord);
                total.Add(Location.X + Size.Width);

                for (int i = 1; i < total.Count; i++)
                {
                    if ((p.X > total[i - 1]) && (p.X < total[i]))
                    {
                        //Spalte zweimal angeklickt - Zähler zurücksetzen
                        if (i - 1 == expanded)
                            expanded = -1;
                        else
                            expanded = i - 1;
                        break;
                    }
                }
            }

            // When nothing is expanded, GetWeekSize returns 0 and sets the week to -1.
            if (weekview)
                expandedWeekDayCount = GetWeekSize(expanded, out expandedWeek);

            SetLineCoordinates();
            Invalidate();
        }


        /// <summary>
        /// Walks the days, counting week changes until it reaches the weekNo-th week, then counts
        /// how many of the following days stay in that week. Example: seven days of week 10, then
        /// three of week 11; weekNo=1 stops at index 7, counts indexes 8 and 9, and returns 3 with
        /// weekOfYear=11. For weekNo 0 the walk is skipped and counting starts at index 0.
        /// </summary>
        private int GetWeekSize(int weekNo, out int weekOfYear)
        {
            if (weekNo == -1)
            {
                weekOfYear = -1;
                return 0;
            }
            int counter = 0;
            int previousWeek = TimeHelper.GetWeekOfYear(periods[0]);
            int i = 0;
            if (weekNo != 0)
            {
                for (; i < periods.Count; i++)
                {
                    int currentWeek = TimeHelper.GetWeekOfYear(periods[i]);
                    if (currentWeek != previousWeek)
                    {
                        previousWeek = currentWeek;
                        counter++;
                        if (counter == weekNo)
                            break;
                    }
                }
            }

            //Countdauer der aktuellen RW
            previousWeek = TimeHelper.GetWeekOfYear(periods[i]);
            int wvsize = 1;
            // The loop stops at the first day of another week or at the end of the list; wvsize
            // already counts the starting day.
            for (; ++i < periods.Count && TimeHelper.GetWeekOfYear(periods[i]) == previousWeek;)
                ++wvsize;

            weekOfYear = previousWeek;

            return wvsize;
        }

        /// <summary>
        /// Eintrag doppelt angeklickt
        /// </summary>
        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            // Stops the pending single-click timer so a double click does not also raise
            // CalendarItemSingleClicked.
            clickTimer.Stop();
            if (item != null)
            {
                CalendarUser cal = DataProviderRequest(item);
                if (cal != null)
                {
                    if (isexpanded)
                    {
                        // Only an expanded row resolves the clicked item by expandedindex; a
                        // collapsed row ends the double click without raising an event.
                        CalendarItem ci = cal.SelectAt(expandedindex);
                        if (ci != null)
                            OnCalendarItemClicked(new TagEventArgs<CalendarItem>(ci));
                    }
                }
            }
            // Returns true on every path, including a null user or missing calendar.
            return true;
        }

        private void OnCalendarItemClicked(TagEventArgs<CalendarItem> e)
        {
            if (CalendarItemClicked != null)
                CalendarItemClicked(this, e);
        }

        /// <summary>
        /// Eintrag einfach angeklickt
        /// </summary>
        public override void ColumnSingleClick(User item, bool isexpanded, int expandedindex)
        {
            if (item != null)
            {
                CalendarUser cal = DataProviderRequestPeriodsShown(item);
                if (cal != null)
                {
                    if (isexpanded)
                    {
                        // Stored in a field because the timer's Elapsed handler raises the event
                        // later; a newer single click overwrites it.
                        calendarItemSingleClick = cal.SelectAt(expandedindex);
                        if (calendarItemSingleClick != null)
                        {
                            clickTimer.Start();
                        }
                    }
                }
            }
        }

        System.Timers.Timer clickTimer;
        CalendarItem calendarItemSingleClick;

        void clickTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            OnCalendarItemSingleClicked(new TagEventArgs<CalendarItem>(calendarItemSingleClick));
        }

        private void OnCalendarItemSingleClicked(TagEventArgs<CalendarItem> e)
        {
            if (CalendarItemSingleClicked != null)
                CalendarItemSingleClicked(this, e);
        }

        /// <summary>
        /// Hintergrund wird gezeichnet
        /// </summary>
        public override void PaintBackground(User t, GridPaintEventArgs<User> e)
        {
            // Base background first, then the minor, major and current-time lines on top; an empty
            // row (t == null) gets no lines.
            base.PaintBackground(t, e);

            //t == null indiziert eine leere Zeile
            if (t != null)
            {
                //Linien
                itempainter.PaintMinorLines(e);
                itempainter.PaintMajorLines(e);
                itempainter.PaintTimeLine(e);
            }
        }

        /// <summary>
        /// Rectangle of the last coordinate computation; only its size is compared.
        /// </summary>
        Rectangle lastcoordinateoffset = Rectangle.Empty;

        /// <summary>
        /// X Koordinaten der Linien herstellen
        /// </summary>
        void SetLineCoordinates()
        {
            lastcoordinateoffset = Rectangle.Empty;
            SetLineCoordinates(new Rectangle(Location, Size));
        }

        /// <summary>
        /// X Koordinaten der Linien herstellen
        /// </summary>
        public void SetLineCoordinates(Rectangle r)
        {
            // Only a size change triggers a rebuild, and an equal size skips the work; the
            // parameterless overload forces a rebuild by clearing this cache.
            if (!lastcoordinateoffset.Size.Equals(r.Size))
            {
                SetMajorLinesXCoordinates(r);
                SetMinorLinesXCoordinates(r);
                lastcoordinateoffset = r;
            }
        }

        /// <summary>
        /// Day view uses hour lines as minor lines and day bounds as major lines; week view uses
        /// day bounds as minor lines and week bounds as major lines.
        /// </summary>
        void SetMinorLinesXCoordinates(Rectangle r)
        {
            if (this.weekview)
            {
                this.minorlinesxcoordinates = GetDayLinesXCoordinates(r);
            }
            else
            {
                this.minorlinesxcoordinates = GetHourLinesXCoordinates(r);
            }
        }

        void SetMajorLinesXCoordinates(Rectangle r)
        {
            if (this.weekview)
            {
                this.majorlinesxcoordinates = GetWeekLinesXCoordinates(r);
            }
            else
            {
                this.majorlinesxcoordinates = GetDayLinesXCoordinates(r);
            }
        }

        /// <summary>
        /// X-Koordinaten für die Stundenansicht holen
        /// </summary>
        int[] GetHourLinesXCoordinates(Rectangle r)
        {
            // For each day, places one line per inner hour in proportion to that day's current
            // width. Example: display 8 to 18 gives tspan 10; with dw=120, 10*5=50 < 120, so lines
            // sit at x+12, x+24, ... x+108. With dw=40 the test fails and the day gets no hour
            // lines.
            List<int> coord = new List<int>();

            //Breite eines Tages erhalten
            int w = r.Width;

            //Anzahl der Zeitbereiche (kann auch verschieden sein, daher immer berechnen)
            int c = periods.Count;

            //Beginn des ersten Tages
            int x = r.Left;

            for (int i = 0; i < periods.Count; i++)
            {
                //Tag holen
                DateTime d = periods[i];

                //Arbeitsstart und -ende als Datum-Zeit-Angabe
                DateTime bdt = d.AddHours(itempainter.GetDisplayHoursBegin(d));
                DateTime wdt = d.AddHours(itempainter.GetDisplayHoursEnd(d));

                //Für die jeweilige Zeiteinheit die aktuelle Breite holen
                int dw = GetDayWidth(i, r.Width);

                //Stundenanzahl
                double tspan = (wdt - bdt).TotalHours;

                //Pixelanzahl pro Stunde
                const int psh = 5;

                //Kann ein Einzelabstand kleiner als der vorgeschriebenen Minimalabstand sein, so wird auf den Tag maximiert
                int tw;
                // The hour lines are added only when the day's width exceeds 5 pixels per hour.
                if ((tspan * psh) < dw)
                {
                    tw = x;
                    for (int t = 1; t < tspan; t++)
                    {
                        tw = (int)Math.Floor(((decimal)t / (decimal)tspan) * dw);
                        coord.Add(x + tw);
                    }
                }

                // x moves by the day's width even when no lines were added, so the next day starts
                // at the right place.
                x += dw;
            }

            return coord.ToArray();
        }

        /// <summary>
        /// X-Koordinaten für die Tagesansicht holen
        /// </summary>
        int[] GetDayLinesXCoordinates(Rectangle r)
        {
            // Builds the bounds between consecutive days, at most Count-1 lines. dw is the even
            // share of the width and only decides whether the days are too narrow to draw; the
            // positions use the real, expansion-aware widths.
            List<int> coords = new List<int>();

            if (periods.Count > 1)
            {
                //Anzahl der Zeitbereiche (kann auch verschieden sein, daher immer berechnen)
                int c = periods.Count;

                //Breite einer Einheit
                int dw = r.Width / c;

                //kleinste Breite einer Zeiteinheit (Normalbreite > Minbreite*2)
                const int mw = 5;

                //X-Position des ersten Tages
                int xw = r.X;

                for (int i = 1; i < c; i++)
                {
                    xw += GetDayWidth(i - 1, r.Width);
                    // When the even share is 5 px or less, only the two bounds of the expanded day
                    // are kept (i == expanded before it, i-1 == expanded after it); wider days
                    // keep every bound.
                    if (!(dw <= mw && expanded != i - 1) || expanded == i)
                        coords.Add(xw);
                }
            }

            return coords.ToArray();
        }

        /// <summary>
        /// X-Koordinaten für die Wochenansicht holen
        /// </summary>
        int[] GetWeekLinesXCoordinates(Rectangle r)
        {
            // Adds a line at the first day of each new week, at the start x plus the widths of all
            // earlier days; the first week has no line at its left edge.
            List<int> coords = new List<int>();

            if (periods.Count > 1 && weekview)
            {
                int prevweek = TimeHelper.GetWeekOfYear(periods[0]);

                //X-Position des ersten Tages
                int xw = r.X;
                int daysize = 0;
                for (int i = 0; i < periods.Count; i++)
                {
                    DateTime curdate = periods[i];
                    int curweek = TimeHelper.GetWeekOfYear(curdate);
                    if (prevweek != curweek)
                    {
                        prevweek = curweek;
                        // daysize holds the summed width of the week just ended, so xw lands on
                        // the new week's left edge.
                        xw += daysize;
                        coords.Add(xw);
                        daysize = 0;
                    }
                    daysize += GetDayWidth(i, r.Width);
                }
            }

            return coords.ToArray();
        }

        /// <summary>
        /// With no expansion, each day gets an even share. In day view the expanded day gets 70%
        /// and the rest split 30%: width 300, five days, day 2 expanded gives 210 for it and
        /// 300*30/100/4 = 22 for each other day. In week view each day of the expanded week gets
        /// 70% divided by that week's day count. Integer division can leave the widths summing to
        /// less than rectWidth.
        /// </summary>
        public int GetDayWidth(int i, int rectWidth)
        {
            if (expanded != -1)
            {
                if (weekview)
                {
                    if (expandedWeek == TimeHelper.GetWeekOfYear(periods[i]))
                        return rectWidth * expandedWidthPercentage / 100 / expandedWeekDayCount;
                    else
                        return rectWidth * (100 - expandedWidthPercentage) / 100 / (periods.Count - expandedWeekDayCount);
                }
                else
                {
                    if (expanded == i)
                        return rectWidth * expandedWidthPercentage / 100;
                    else
                        return rectWidth * (100 - expandedWidthPercentage) / 100 / (periods.Count - 1);
                }
            }
            else
                return rectWidth / periods.Count;
        }

        /// <summary>
        /// Header zeichnen
        /// </summary>
        private void PaintHeader(Graphics g, Rectangle clipRect, Brush brush, Font dateFont, Font hourFont)
        {
            //Linien (um Paintbereich Problematik zu umgehen)
            Rectangle r = clipRect;
            // Minor lines are drawn in the bottom 3 px and major lines in the bottom 12 px, so
            // major ticks stand taller.
            r.Height = 3;
            r.Y = clipRect.Bottom - r.Height;
            itempainter.PaintMinorLines(r, g);

            r.Height = 12;
            r.Y = clipRect.Bottom - r.Height;
            itempainter.PaintMajorLines(r, g);

            //Textposition der ersten Zeiteinheit
            float firsttextpos = 0;

            //Zeiteinheit nebeneinander schreiben oder Zeiteinheit untereinanderschreiben
            List<SizeF> dimensions;
            // GetDateValues chooses the longest date format whose labels fit the width.
            List<string> dates = GetDateValues(clipRect.Width, g, dateFont, out dimensions);

            int x = clipRect.X;
            int totalwidth = clipRect.Width;
            for (int i = 0; i < dates.Count; i++)
            {
                // A day whose display range is empty gets neither a date label nor hour labels.
                List<string> hours = GetHourValues(i);
                if (hours.Count == 0)
                    continue;

                // The middle hour label stands in for all hour labels, for both the row height and
                // the density test.
                SizeF hourdimension = g.MeasureString(hours[hours.Count / 2], hourFont);
                int heightbottom = (int)(hourdimension.Height * 1.1f);

                //Aktuell verfügbare Breite
                int dw = GetDayWidth(i, totalwidth);

                //Dimensionen
                SizeF dimension = dimensions[i];
                float wv = dimension.Width;
                float hv = dimension.Height;

                //Position des Textes
                float x0 = x + dw / 2 - wv / 2;


                //Wochentag schreiben
                if (x0 > firsttextpos && (x0 - clipRect.X > 0))
                {
                    g.DrawString(dates[i], dateFont, brush, new PointF(x0, clipRect.Y + (int)(hv * 0.1f)));
                    firsttextpos = x0 + wv;
                }

                //Stunden
                if (hourdimension.Width * dates.Count * 2.5f <= clipRect.Width)
                {
                    //Ermittle Koordinaten der Stunden
                    List<Rectangle> rectangles = new List<Rectangle>();
                    // An empty placeholder keeps rectangle indexes equal to hour indexes; hour
                    // index 0 sits on the day's left edge and is never drawn.
                    rectangles.Add(new Rectangle());
                    float dx = (float)dw / (float)hours.Count;
                    for (int w = 1; w < hours.Count; w++)
                    {
                        int sx = x + (int)(w * dx);
                        SizeF hd = g.MeasureString(hours[w], hourFont);
                        rectangles.Add(new Rectangle(new Point((int)(sx - (hd.Width / 2)), clipRect.Bottom - heightbottom), new Size((int)hd.Width, (int)hd.Height)));
                    }

                    //Finde den kleinsten Abstand, bei dem sich die Beschriftungen nicht überlappen
                    int h;
                    // Tries steps 1 to 5, checking every h-th label against the label h positions
                    // later, and keeps the first step with no overlap. If every step overlaps, h
                    // ends at 6 and every sixth label is drawn.
                    for (h = 1; h < 6; h++)
                    {
                        bool b = false;
                        for (int j = 1; j < rectangles.Count - h; j += h)
                        {
                            if ((rectangles[j].X + rectangles[j].Width) > (rectangles[j + h].X))
                            {
                                b = true;
                                break;
                            }
                        }

                        if (!b) break;
                    }

                    //Finde Anfangsposition (der Eintrag der Spalte befindet sich zentriert in der Spalte, daher Spaltenbreite halbieren)
                    int j2;
                    // Skips labels whose left edge, shifted left by another half width, still lies
                    // left of the day's start.
                    for (j2 = 1; j2 < rectangles.Count && rectangles[j2].Location.X - (rectangles[j2].Width / 2) < x; ++j2) ;

                    //Konnte Spalte beschriftet werden?
                    if (j2 < rectangles.Count && (rectangles[j2].Location.X + (rectangles[j2].Width / 2)) <= clipRect.Right)
                    {
                        //Ermittle zu zeichnende Stunden
                        List<int> hourstodraw = new List<int>();
                        // Draws every h-th label from the start label on, using the step found
                        // above.
                        for (int j = j2; j < rectangles.Count; j += h)
                            hourstodraw.Add(j);

                        //Schreibe Stunden in Spalte
                        for (int j = 0; j < hourstodraw.Count; j++)
                            g.DrawString(hours[hourstodraw[j]], hourFont, brush, rectangles[hourstodraw[j]].Location);
                    }
                }

                x += dw;//Die neue Position des x bestimmen
            }
        }

        private void PaintWeekViewHeader(Graphics g, Rectangle clipRect, Brush brush, Font dateFont, Font hourFont)
        {
            //Linien (um Paintbereich Problematik zu umgehen)
            Rectangle r = clipRect;
            r.Height = 3;
            r.Y = clipRect.Bottom - r.Height;
            itempainter.PaintMinorLines(r, g);

            r.Height = 12;
            r.Y = clipRect.Bottom - r.Height;
            itempainter.PaintMajorLines(r, g);

            //Textposition der ersten Zeiteinheit
            float firsttextpos = 0;

            //Zeiteinheit nebeneinander schreiben
            List<SizeF> dimensions;
            List<int> numbersOfDaysInWeek;
            // Returns one label per week plus the number of days in each week, in the same order.
            List<string> dates = GetWeekValues(clipRect.Width, g, dateFont, out dimensions, out numbersOfDaysInWeek);

            int x = clipRect.X;
            int totalwidth = clipRect.Width;
            int totalDays = 0;
            for (int i = 0; i < dates.Count; i++)
            {
                //Aktuell verfügbare Breite
                int dw = GetDayWidth(totalDays, totalwidth) * numbersOfDaysInWeek[i];
                // totalDays tracks the index of the next week's first day in periods.
                totalDays += numbersOfDaysInWeek[i];

                //Dimensionen
                SizeF dimension = dimensions[i];
                float wv = dimension.Width;
                float hv = dimension.Height;

                //Position des Textes
                float x0 = x + dw / 2 - wv / 2;


                //Wochentag schreiben
                if (x0 > firsttextpos && (x0 - clipRect.X > 0))
                {
                    g.DrawString(dates[i], dateFont, brush, new PointF(x0, clipRect.Y + (int)(hv * 0.1f)));
                    firsttextpos = x0 + wv;
                }

                x += dw;//Die neue Position des x bestimmen
            }


            List<SizeF> subheaderDimension;
            // The lower row reuses the day-view date labels, one per day, under the week labels.
            List<string> subheaderDates = GetDateValues(clipRect.Width, g, dateFont, out subheaderDimension);

            //Ermittle Dimensionen der Stundenanzeige
            SizeF hourdimension = g.MeasureString(subheaderDates[subheaderDates.Count / 2], hourFont);
            int heightbottom = (int)(hourdimension.Height * 1.1f);


            x = clipRect.X;
            // ti is the day index into periods, used to get each day's width.
            int ti = 0;
            float firstTextPos2 = 0;
            //Nebenzeile Subheader Datum in der Wochenansicht
            for (int i = 0; i < subheaderDates.Count; i++)
            {
                //Aktuell verfügbare Breite
                int dw = GetDayWidth(ti, totalwidth);
                ti++;

                //Dimensionen
                SizeF dimension = subheaderDimension[i];
                float wv = dimension.Width;
                //Aktuelle Schrifthöhe
                float hv = dimension.Height;

                //Position des Textes
                float x0 = x + dw / 2 - wv / 2;

                //Wochentag schreiben
                if (x0 > firstTextPos2 && (x0 - clipRect.X > 0))
                {
                    // Day labels go on the bottom row, 1.1 label heights above the clip's bottom,
                    // and use the same overlap check as the top row.
                    g.DrawString(subheaderDates[i], dateFont, brush, new PointF(x0, clipRect.Bottom - hv * 1.1f));
                    firstTextPos2 = x0 + wv;
                }

                //Position der neuen x-Koordinate
                x += dw;
            }
        }

        /// <summary>
        /// Header zeichnen
        /// </summary>
        public override void PaintHeader(GridHeaderPaintEventArgs<User> e)
        {
            base.PaintHeader(e);
            // A header that is not 30 px high is set to 30 and nothing is drawn on this pass; the
            // labels appear on a later paint at the new height.
            if (e.HeaderHeight != 30)
            {
                e.HeaderHeight = 30;
                return;
            }

            if (weekview)
                PaintWeekViewHeader(e.Graphics, e.ClipRectangle, headerforebrush, datefont, hourfont);
            else
                PaintHeader(e.Graphics, e.ClipRectangle, headerforebrush, datefont, hourfont);
        }

        /// <summary>
        /// Datum-Werte holen
        /// </summary>
        List<string> GetDateValues(int width, Graphics g, Font font, out List<SizeF> dimensions)
        {
            //Wochenwertezeiteinheit
            List<string> dates = new List<string>();
            // Tries three formats in turn: capitalised short weekday plus full date, then
            // day/month, then day only. It falls back when the summed label width times 1.1
            // exceeds the available width: seven 60 px labels give 462, which is too wide for 400.
            dimensions = new List<SizeF>();
            int totalwidth = 0;
            foreach (DateTime d in periods)
            {
                string s = ToString(d);
                dates.Add(s);

                SizeF dim = g.MeasureString(s, font);
                dimensions.Add(dim);

                totalwidth += (int)dim.Width;
            }

            //Wenn Wochentage + Datum breiter als verfügbare Breite, dann Datum versteckt anzeigen
            if (totalwidth * 1.1f > width)
            {
                totalwidth = 0;
                dates.Clear();
                dimensions.Clear();
                foreach (DateTime d in periods)
                {
                    // Numeric day/month without zero padding: 5 March gives "5/3".
                    string s = d.Day.ToString() + "/" + ((int)d.Month).ToString();
                    dates.Add(s);

                    SizeF dim = g.MeasureString(s, font);
                    dimensions.Add(dim);

                    totalwidth += (int)dim.Width;
                }
            }

            //Wenn ParentArea nun immernoch nicht bereit genug, dann kürzeres Datum nehmen
            if (totalwidth * 1.1f > width)
            {
                dates.Clear();
                dimensions.Clear();
                foreach (DateTime d in periods)
                {
                    string s = d.Day.ToString();
                    dates.Add(s);

                    SizeF dim = g.MeasureString(s, font);
                    dimensions.Add(dim);
                }
            }

            //Zurückgeben
            return dates;
        }

        /// <summary>
        /// Datum-Werte holen
        /// </summary>
        List<string> GetWeekValues(int width, Graphics g, Font font, out List<SizeF> dimensions, out List<int> days)
        {
            //Wochenwertezeiteinheit
            List<string> dates = new List<string>();
            // Starts a new label at each week-number change. Example: Thursday to Sunday of week 9
            // followed by a full week 10 gives "Week 9" and "Week 10" with days [4, 7].
            dimensions = new List<SizeF>();
            int totalwidth = 0;
            int preWeek = -1;
            days = new List<int>();

            //ähnlicher Algorithmus um Tage pro Woche zu zählen
            int dayCounter = 0;
            foreach (DateTime d in periods)
            {
                int curr_week = TimeHelper.GetWeekOfYear(d);
                if (curr_week != preWeek)
                {
                    // dayCounter is 0 only before the first day, so the first week change adds no
                    // empty count.
                    if (dayCounter != 0)
                    {
                        days.Add(dayCounter);
                        dayCounter = 0;
                    }

                    string s = weekString + " " + curr_week.ToString();
                    preWeek = curr_week;
                    dates.Add(s);

                    SizeF dim = g.MeasureString(s, font);
                    dimensions.Add(dim);

                    totalwidth += (int)dim.Width;
                }
                dayCounter++;
            }

            // The last week's day count is added after the loop, since no later week change closes
            // it.
            days.Add(dayCounter);

            return dates;
        }

        /// <summary>
        /// Stundenwerte holen
        /// </summary>
        List<string> GetHourValues(int periodindex)
        {
            //Gebe nicht die Minimalstundenmenge und nicht die maximalstundenmenge zurück, hole dies auch für den kompletten Zeitbereich
            List<string> hours = null;
            hours = new List<string>();
            // Covers the display hours from the begin hour up to but not including the end hour.
            // In AM/PM mode 13 becomes "1pm", 12 becomes "noon" and 9 becomes "9am"; otherwise the
            // plain hour number is used.
            for (int b = itempainter.GetDisplayHoursBegin(periods[periodindex]); b < itempainter.GetDisplayHoursEnd(periods[periodindex]); b++)
            {
                string s;
                if (TimeHelper.UseAMPM())
                {
                    if (b > 12)
                        s = (b - 12).ToString() + "pm";
                    else if (b == 12)
                        s = "noon";
                    else
                        s = b + "am";
                }
                else
                {
                    s = b.ToString();
                }

                hours.Add(s);
            }

            return hours;
        }


        /// <summary>
        /// DateTime-Instanz zu String umwandeln
        /// </summary>
        private string ToString(DateTime dt)
        {
            // Capitalises the first letter of the short weekday name and appends the full date
            // after a comma.
            string day = TimeHelper.getDayShort(dt);

            day = day.Substring(0, 1).ToUpper() + day.Substring(1);

            return day + ", " + TimeHelper.FormatDateFull(dt);
        }

        /// <summary>
        /// Header zeichnen
        /// </summary>
        public void PaintHeader(Graphics g, Rectangle r)
        {            
            // For printing, reserves a left margin of 3.2 times the painter's TimeWidth and the
            // subject area on the right, and draws the header in between.
            int width = (int)(itempainter.TimeWidth * 3.2);

            //Spalte mit Subjektlabel und Namenszeile aussparen
            Brush brush = Brushes.Black;
            // Print fonts are larger than the screen header fonts and are created anew on each
            // call.
            Font dateFont = new Font("Tahoma", 12f);
            Font hourFont = new Font("Tahoma", 8f);
            Rectangle clipRect = new Rectangle(r.X + width, r.Y, r.Width - width - subjectArea, r.Height);

            if (weekview)
                PaintWeekViewHeader(g, clipRect, brush, dateFont, hourFont);
            else
                PaintHeader(g, clipRect, brush, dateFont, hourFont);


            // Draws a double rule under the date row, one line height (1.1 times the date font
            // height) below the top.
            int lineheight = (int)(g.MeasureString("A", dateFont).Height * 1.1);
            g.DrawLine(Pens.Black, new Point(clipRect.X, clipRect.Y + lineheight - 1), new Point(clipRect.Right, clipRect.Y + lineheight - 1));
            g.DrawLine(Pens.Black, new Point(clipRect.X, clipRect.Y + lineheight), new Point(clipRect.Right, clipRect.Y + lineheight));
        }

        /// <summary>
        /// Zeile für den Druck zeichnen
        /// </summary>
        public void Paint(User data, Graphics g, Rectangle r, int row)
        {
            ((CalendarItemPainter)Painter).PaintPage(DataProviderRequest(data), g, r, row, subjectArea);
        }
    }
}
