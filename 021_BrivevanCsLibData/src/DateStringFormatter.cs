using System;
using System.Globalization;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> Provides tools to manupulate date strings </summary>
  public class DateStringFormatter {
    /// <summary> Returns the specified date on the format DD.MM.YYYY
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static string ToDateInputString(DateTime date) {
      // Day and month are padded to two digits, giving for example 05.03.2024, which ParseDate
      // reads back with "dd.MM.yyyy".
      string day = (date.Day < 10 ? "0" + date.Day.ToString() : date.Day.ToString());
      string month = (date.Month < 10 ? "0" + date.Month.ToString() : date.Month.ToString());
      string year = date.Year.ToString();
      return day + "." + month + "." + year;
    }

    /// <summary> Returns the specified time on the format HH:MM:SS
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ToTimeInputString(DateTime time) {
      string hour = (time.Hour < 10 ? "0" + time.Hour.ToString() : time.Hour.ToString());
      string minute = (time.Minute < 10 ? "0" + time.Minute.ToString() : time.Minute.ToString());
      string second = (time.Second < 10 ? "0" + time.Second.ToString() : time.Second.ToString());
      return hour + ":" + minute + ":" + second;
    }

    /// <summary> Returns the specified string as a date
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static DateTime ParseDate(string str) {
      DateTime result;
      // Parses with a fixed culture so the result does not depend on the machine's regional
      // settings.
      IFormatProvider format = new CultureInfo("da-DK", false);

      // Null, empty or badly formed input gives today's date, not an exception. Callers cannot
      // tell a fallback from a real date.
      if (string.IsNullOrEmpty(str)) return DateTime.Today;
      try {
        result = DateTime.ParseExact(str, "dd.MM.yyyy", format);
      } catch (Exception) {
        result = DateTime.Today;
      }

      return result;
    }
  }
}
