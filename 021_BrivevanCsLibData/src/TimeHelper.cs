/*
 * Static helpers that format dates and times and read week numbers and day names from the current
 * culture, so output follows that culture's settings.
 */
using System;
using System.Globalization;

namespace Brivevan.Cs.Lib.Data {
	public class TimeHelper {
		public static string FormatTime( DateTime time ) {
			string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			return time.ToString( format );
		}
		public static string FormatDateFull( DateTime time ) {
			string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
			return time.ToString( format );
		}
		/// <summary>
		/// Strips year specifiers from the long date pattern: for "dddd, MMMM d, yyyy", " y" is
		/// removed first and then the remaining "yyy", leaving "dddd, MMMM d,", so separators next
		/// to the year stay.
		/// </summary>
		public static string FormatDateFullNoYear(DateTime time ) {
			string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
			format = format.Replace( " y", "" ).Replace( "y","" );
			return time.ToString( format );
		}
		public static string FormatDateShort( DateTime time ) {
			string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			return time.ToString( format );
		}
		/// <summary>
		/// Week numbers follow the culture's CalendarWeekRule and FirstDayOfWeek, so the same date
		/// can get different numbers under different cultures.
		/// </summary>
		public static int GetWeekOfYear( DateTime dt ) {
			CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
			return ci.Calendar.GetWeekOfYear( dt, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek );
		}
		public static CultureInfo GetCultureInfo() {
			return System.Globalization.CultureInfo.CurrentCulture;
		}
		public static bool UseAMPM() {
			// Treated as 12-hour time when the short time pattern contains "h" or "hh" outside a
			// quoted literal, such as the 'h' of "HH 'h' mm".
			return System.Text.RegularExpressions.Regex.Replace( System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, "'[^']*'", "" ).Contains( "h" );
		}

		public static string getDayShort(DateTime dt)
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(dt.DayOfWeek);
		}
		public static string getDayFull(DateTime dt)
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dt.DayOfWeek);
		}
	}
}
