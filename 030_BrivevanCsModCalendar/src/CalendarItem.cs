using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// One span of a calendar entry (appointment or absence) of a user, as read from entry and
    /// entry_span. GroupNumber and GroupSize give its column and the width of its overlap cluster
    /// in a day view (set by CalendarUser.SetRelations). Items sort by begin, end and span id.
    /// </summary>
    public class CalendarItem : IComparable<CalendarItem>
    {
        private HashSet<DateTime> overlapsOutsideStart = new HashSet<DateTime>();
        private HashSet<DateTime> overlapsOutsideEnd = new HashSet<DateTime>();

        public readonly int SpanId;
        public readonly DateTime PeriodBegin;
        public readonly DateTime PeriodEnd;
        /// <summary>
        /// The entry id; 0 for an entry that is not stored.
        /// </summary>
        public readonly int Id;
        public readonly int UserId;
        public readonly string Subject;
        public readonly string Location;
        public readonly int LabelId;
        /// <summary>
        /// The entry blocks the user's time (shown busy).
        /// </summary>
        public readonly bool IsBookFreetime;
        public readonly string NwReasonDescr;
        public readonly bool IsVacation;
        public readonly bool IsTentative;
        public readonly int NwReason;
        /// <summary>
        /// The calendar system the entry comes from, such as "Exchange".
        /// </summary>
        public readonly string Source;
        public readonly string[] Categories;
        public readonly UnID UnID;
        public readonly XeIdLong XeIdLong;

        public int GroupNumber { get; set; }
        public int GroupSize { get; set; }

        public CalendarItem(int spanId, DateTime start, DateTime end, int entryId, int userId, string subject, string location, int labelId, bool bookFreeTime, string nwReasonDescr, bool vacation, bool tentative, int nwReason, string source, string[] categories, UnID unid, XeIdLong xeIdLong)
        {
            this.SpanId = spanId;
            this.PeriodBegin = start;
            this.PeriodEnd = end;
            this.Id = entryId;
            this.UserId = userId;
            this.Subject = subject;
            this.Location = location;
            this.LabelId = labelId;
            this.IsBookFreetime = bookFreeTime;
            this.NwReasonDescr = nwReasonDescr;
            this.IsVacation = vacation;
            this.IsTentative = tentative;
            this.NwReason = nwReason;
            this.Source = source;
            this.Categories = categories;
            this.UnID = unid;
            this.XeIdLong = xeIdLong;
        }

        /// <summary>
        /// Splits a stored categories text ("a, b" or "a; b") into its categories.
        /// </summary>
        public static string[] CategoriesFromString(string categories)
        {
            return categories.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).Where(c => c.Length > 0).ToArray();
        }

        /// <summary>
        /// True when the moment lies in the item's period (begin included, end excluded).
        /// </summary>
        public bool Spans(DateTime moment)
        {
            return this.PeriodBegin <= moment && moment < this.PeriodEnd;
        }

        public string PeriodToString()
        {
            return this.PeriodBegin.ToString("yyyy-MM-dd HH:mm") + " - " + this.PeriodEnd.ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// Marks that on this day the item overlaps an item lying before the visible start.
        /// </summary>
        public void SetOverlapsOutsideStartItem(DateTime date)
        {
            this.overlapsOutsideStart.Add(date.Date);
        }

        /// <summary>
        /// Marks that on this day the item overlaps an item beginning after the visible end.
        /// </summary>
        public void SetOverlapsOutsideEndItem(DateTime date)
        {
            this.overlapsOutsideEnd.Add(date.Date);
        }

        public bool OverlapsOutsideStartItem(DateTime date)
        {
            return this.overlapsOutsideStart.Contains(date.Date);
        }

        public bool OverlapsOutsideEndItem(DateTime date)
        {
            return this.overlapsOutsideEnd.Contains(date.Date);
        }

        public int CompareTo(CalendarItem other)
        {
            int result = this.PeriodBegin.CompareTo(other.PeriodBegin);
            if (result == 0)
            {
                result = this.PeriodEnd.CompareTo(other.PeriodEnd);
            }
            return result == 0 ? this.SpanId.CompareTo(other.SpanId) : result;
        }

        public override string ToString()
        {
            return this.Subject + " (" + this.PeriodToString() + ")";
        }
    }
}
