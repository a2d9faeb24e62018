/*
 * Builds the block for one day of the calendar details: a bold date header, a label for each
 * appointment that touches the day and, when asked, a label for each free gap. The constructor
 * filters the given items down to those overlapping the date and sorts them. It then adds
 * appointment rows and free-slot rows to one list and orders that list by start time. Each row's
 * Tag holds either the CalendarItem or the slot's start, and Start reads it back for that
 * ordering. FreeSlots is static and works without a control, so callers can compute gaps on their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Calendar.CalendarDetails
{
    /// <summary>
    /// One day of the calendar details: a header with the date and a row per appointment, and,
    /// when asked, a row per free slot of at least the buffer length within the display hours.
    /// Appointments that have ended are left out unless earlier appointments are shown.
    /// </summary>
    public class CalendarDay : UserControl
    {
        /// <summary>
        /// Texts needed by the day: the prefix for today, the label on free slots, and the weekday
        /// and month names used to build the header.
        /// </summary>
        public interface Language
        {
            string today { get; }
            string availableSlots { get; }
            string calendar_full_monday { get; }
            string calendar_full_tuesday { get; }
            string calendar_full_wednesday { get; }
            string calendar_full_thursday { get; }
            string calendar_full_friday { get; }
            string calendar_full_saturday { get; }
            string calendar_full_sunday { get; }
            string calendar_january { get; }
            string calendar_february { get; }
            string calendar_march { get; }
            string calendar_april { get; }
            string calendar_may { get; }
            string calendar_june { get; }
            string calendar_july { get; }
            string calendar_august { get; }
            string calendar_september { get; }
            string calendar_october { get; }
            string calendar_november { get; }
            string calendar_december { get; }
        }

        /// <summary>
        /// The colours of an appointment: those of the first enabled legend it matches, else the
        /// default.
        /// </summary>
        public delegate void ColorResolver(CalendarItem item, out Color back, out Color fore);

        /// <summary>
        /// Raised with this control as sender and the appointment when one of its rows is clicked.
        /// </summary>
        public event EventHandler<CalendarItem> ItemSelected;

        /// <summary>
        /// The header and then all rows sit in one column; no wrapping and AutoSize let the panel
        /// grow with its row count.
        /// </summary>
        private readonly FlowLayoutPanel rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Dock = DockStyle.Top };

        public CalendarDay(Language lang, DateTime date, IEnumerable<CalendarItem> items, bool showEarlier, bool showAvailable, int displayHoursFrom, int displayHoursTo, int bufferMinutes, ColorResolver colors, DateTime now)
        {
            // Grow and shrink means the control takes exactly the height of the rows panel, so the
            // parent list of days can stack them.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(rows);
            Label header = new Label { AutoSize = true, Font = new Font(Font, FontStyle.Bold), Text = Header(lang, date, now), Margin = new Padding(2, 6, 2, 2) };
            rows.Controls.Add(header);

            List<CalendarItem> day = new List<CalendarItem>();
            foreach (CalendarItem item in items)
            {
                // An item belongs to the day if it begins before the next midnight and ends after
                // this midnight. So an item from 23:00 the day before until 01:00 is kept, but one
                // ending exactly at 00:00 is not.
                if (item.PeriodBegin < date.Date.AddDays(1) && item.PeriodEnd > date.Date)
                    day.Add(item);
            }
            // Sorts by CalendarItem.CompareTo: begin, then end, then span id.
            day.Sort();

            List<Control> entries = new List<Control>();
            foreach (CalendarItem item in day)
            {
                // An appointment whose end is not after now is hidden unless earlier appointments
                // are shown; one still running stays.
                if (!showEarlier && item.PeriodEnd <= now)
                    continue;
                Color back, fore;
                colors(item, out back, out fore);
                // The click handler reports this per-row copy of the item.
                CalendarItem selected = item;
                Label row = new Label { AutoSize = true, BackColor = back, ForeColor = fore, Cursor = Cursors.Hand, Padding = new Padding(2), Tag = item,
                    Text = item.PeriodToString() + "  " + item.Subject + (string.IsNullOrEmpty(item.Location) ? "" : " (" + item.Location + ")") };
                row.Click += (s, e) => { if (ItemSelected != null) ItemSelected(this, selected); };
                entries.Add(row);
            }
            if (showAvailable)
            {
                // Gaps are computed from all items of the day, including hidden ended ones, so a
                // past appointment still splits the free time.
                foreach (KeyValuePair<DateTime, DateTime> slot in FreeSlots(date, day, displayHoursFrom, displayHoursTo, bufferMinutes))
                {
                    // The same rule as for appointments: a slot whose end has passed is shown only
                    // with earlier appointments.
                    if (!showEarlier && slot.Value <= now)
                        continue;
                    entries.Add(new Label { AutoSize = true, ForeColor = Color.DarkGreen, Padding = new Padding(2), Tag = slot.Key,
                        Text = slot.Key.ToString("HH:mm") + " - " + slot.Value.ToString("HH:mm") + "  " + lang.availableSlots });
                }
            }
            // Merges appointment rows and free-slot rows into one time order, using the start read
            // from each Tag.
            entries.Sort((a, b) => Start(a).CompareTo(Start(b)));
            rows.Controls.AddRange(entries.ToArray());
        }

        private static DateTime Start(Control row)
        {
            // Appointment rows carry the CalendarItem, free-slot rows carry the slot start as a
            // DateTime.
            return row.Tag is CalendarItem ? ((CalendarItem)row.Tag).PeriodBegin : (DateTime)row.Tag;
        }

        /// <summary>
        /// The gaps between the appointments of a day within the display hours that last at least
        /// the buffer.
        /// </summary>
        public static IEnumerable<KeyValuePair<DateTime, DateTime>> FreeSlots(DateTime date, IEnumerable<CalendarItem> items, int fromHour, int toHour, int bufferMinutes)
        {
            // Example: hours 8 to 17, buffer 30, items 9:00-10:00, 9:30-11:00 and 16:50-18:00.
            // These yield 8:00-9:00 and 11:00-16:50; no final slot follows, because free ends at
            // 18:00, after 17:00.
            DateTime start = date.Date.AddHours(fromHour);
            DateTime end = date.Date.AddHours(toHour);
            List<CalendarItem> sorted = new List<CalendarItem>(items);
            sorted.Sort((a, b) => a.PeriodBegin.CompareTo(b.PeriodBegin));
            DateTime free = start;
            // A buffer below one minute counts as one minute, so gaps of zero length are never
            // returned.
            TimeSpan minimum = TimeSpan.FromMinutes(Math.Max(1, bufferMinutes));
            foreach (CalendarItem item in sorted)
            {
                // Items flagged IsBookFreetime do not close a gap.
                if (item.IsBookFreetime)
                    continue;
                // An item that began before the display hours counts as busy from their start.
                DateTime busy = item.PeriodBegin < start ? start : item.PeriodBegin;
                // Because the list is sorted by begin, the first item starting after the end of
                // the display hours ends the search; an item starting exactly at the end is still
                // processed.
                if (busy > end)
                    break;
                if (busy - free >= minimum)
                    yield return new KeyValuePair<DateTime, DateTime>(free, busy);
                // free only moves forward, so an item nested inside an earlier, longer one does
                // not pull the free time back.
                if (item.PeriodEnd > free)
                    free = item.PeriodEnd;
            }
            // The gap from the last busy end to the end of the display hours.
            if (end - free >= minimum)
                yield return new KeyValuePair<DateTime, DateTime>(free, end);
        }

        private static string Header(Language lang, DateTime date, DateTime now)
        {
            // Sunday comes first because DayOfWeek numbers Sunday as 0, so the cast indexes this
            // array directly.
            string[] days = { lang.calendar_full_sunday, lang.calendar_full_monday, lang.calendar_full_tuesday, lang.calendar_full_wednesday, lang.calendar_full_thursday, lang.calendar_full_friday, lang.calendar_full_saturday };
            string[] months = { lang.calendar_january, lang.calendar_february, lang.calendar_march, lang.calendar_april, lang.calendar_may, lang.calendar_june,
                lang.calendar_july, lang.calendar_august, lang.calendar_september, lang.calendar_october, lang.calendar_november, lang.calendar_december };
            // Builds "weekday, day. month year"; months are indexed from 0, hence Month - 1.
            string text = days[(int)date.DayOfWeek] + ", " + date.Day + ". " + months[date.Month - 1] + " " + date.Year;
            // The today prefix depends only on the calendar day of now, not on the time.
            return date.Date == now.Date ? lang.today + " - " + text : text;
        }
    }
}
