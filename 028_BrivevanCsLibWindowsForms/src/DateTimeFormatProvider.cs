using System;
using System.Globalization;
using System.Text;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Date formulas such as "%dayofweek%, %day%. %month%": Verify writes today's date with one
    /// and raises OK, or Error with ErrorString. Weekday (0 = Sunday) and month (1 = January)
    /// names come from the Translate events, or from the current culture.
    /// </summary>
    public class DateTimeFormatProvider
    {
        public class TranslateEventArgs : EventArgs
        {
            public readonly int Key;
            public string Value;

            public TranslateEventArgs(int key, string value)
            {
                Key = key;
                Value = value;
            }
        }

        public delegate void TranslateWeekNumberHandler(object sender, TranslateEventArgs e);

        public event EventHandler OK;
        public event EventHandler Error;
        public event TranslateWeekNumberHandler TranslateWeekday;
        public event TranslateWeekNumberHandler TranslateMonth;

        public string ErrorString { get; private set; }

        public bool Verify(string formula)
        {
            string result;
            bool ok = TryFormat(DateTime.Today, formula, out result);
            (ok ? OK : Error)?.Invoke(this, EventArgs.Empty);
            return ok;
        }

        private bool TryFormat(DateTime date, string formula, out string result)
        {
            StringBuilder sb = new StringBuilder();
            string[] parts = (formula ?? "").Split('%');
            result = null;
            if (parts.Length % 2 == 0)
            {
                ErrorString = "Unmatched %";
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                if (i % 2 == 0)
                    sb.Append(parts[i]);
                else if (parts[i] == "day")
                    sb.Append(date.Day);
                else if (parts[i] == "dayofweek")
                    sb.Append(Translate(TranslateWeekday, (int)date.DayOfWeek, CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek)));
                else if (parts[i] == "month")
                    sb.Append(Translate(TranslateMonth, date.Month, CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month)));
                else
                {
                    ErrorString = "Unknown field %" + parts[i] + "%";
                    return false;
                }
            }
            ErrorString = "";
            result = sb.ToString();
            return true;
        }

        private string Translate(TranslateWeekNumberHandler handler, int key, string value)
        {
            TranslateEventArgs e = new TranslateEventArgs(key, value);
            handler?.Invoke(this, e);
            return e.Value;
        }
    }
}
