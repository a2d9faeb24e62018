using System;
using System.Globalization;
using System.Linq;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Week and month helpers for the date controls. MonthNames starts as the current culture's
    /// names; the calendar replaces them with the user's language.
    /// </summary>
    public static class DateTimeUtils
    {
        public static string[] MonthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames.Take(12).ToArray();

        public static DateTime WeekFirstDate(DateTime date)
        {
            return WeekFirstDate(date, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
        }

        /// <summary>
        /// The date of the week's first day on or before date, at midnight.
        /// </summary>
        public static DateTime WeekFirstDate(DateTime date, DayOfWeek firstDayOfWeek)
        {
            int back = ((int)date.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
            return date.Date.AddDays(-back);
        }

        public static DateTime WeekLastDate(DateTime date, DayOfWeek firstDayOfWeek)
        {
            return WeekFirstDate(date, firstDayOfWeek).AddDays(6);
        }
    }
}
