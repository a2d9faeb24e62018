using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Calendar.CalendarDetails
{
    /// <summary>
    /// The line under the calendar details: whose calendar is shown and from when that colleague
    /// is available ("now", in a number of hours and minutes, or more than a month away).
    /// </summary>
    public class StatusBar : UserControl
    {
        public interface Language
        {
            string showing_calendar_for { get; }
            string no_user_selected { get; }
            string available_from { get; }
            string not_available { get; }
            string now { get; }
            string one_minute { get; }
            string n_minutes { get; }
            string one_hour { get; }
            string one_hour_one_minute { get; }
            string one_hour_n_minutes { get; }
            string n_hours { get; }
            string n_hours_one_minute { get; }
            string n_hours_n_minutes { get; }
            string more_than_a_month { get; }
        }

        private readonly Label label = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private Language lang;

        public StatusBar()
        {
            Height = 20;
            Controls.Add(label);
        }

        public void Init(Language lang)
        {
            this.lang = lang;
            label.Text = lang.no_user_selected;
        }

        /// <summary>
        /// No name clears the line to "no user selected".
        /// </summary>
        public void Show(string displayName, AvailableFromItem availableFrom, DateTime now)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                label.Text = lang.no_user_selected;
                return;
            }
            label.Text = lang.showing_calendar_for + " " + displayName + ". " + lang.available_from + " " + AvailableText(lang, availableFrom, now);
        }

        /// <summary>
        /// "now" once the colleague is free, else the time until then in the language's words, e.g.
        /// "2 hours 5 minutes" from n_hours_n_minutes = "{0} hours {1} minutes".
        /// </summary>
        public static string AvailableText(Language lang, AvailableFromItem availableFrom, DateTime now)
        {
            if (availableFrom == null || availableFrom.IsEmpty)
                return lang.not_available;
            TimeSpan wait = availableFrom.AvailableStart - now;
            if (wait <= TimeSpan.Zero)
                return lang.now;
            if (wait > TimeSpan.FromDays(31))
                return lang.more_than_a_month;
            int hours = (int)wait.TotalHours;
            int minutes = wait.Minutes + (wait.Seconds > 0 ? 1 : 0);
            if (minutes == 60)
            {
                hours++;
                minutes = 0;
            }
            string durationFormat;
            if (hours == 0)
                durationFormat = minutes == 1 ? lang.one_minute : lang.n_minutes;
            else if (hours == 1)
                durationFormat = minutes == 0 ? lang.one_hour : minutes == 1 ? lang.one_hour_one_minute : lang.one_hour_n_minutes;
            else
                durationFormat = minutes == 0 ? lang.n_hours : minutes == 1 ? lang.n_hours_one_minute : lang.n_hours_n_minutes;
            try
            {
                return hours == 0 ? string.Format(durationFormat, minutes) : string.Format(durationFormat, hours, minutes);
            }
            catch (FormatException)
            {
                return durationFormat;
            }
        }
    }
}
