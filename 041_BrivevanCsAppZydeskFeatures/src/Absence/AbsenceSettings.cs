using System;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Absence
{
    using AbsenceKey = Brivevan.Cs.App.Zydesk.Absence;

    /// <summary>
    /// The server's absence settings (configuration section "Absence"): when a quick absence
    /// starts (minutes after midnight; none or a time already past means now), how long it lasts,
    /// and the subject and category it is filed under.
    /// </summary>
    public class AbsenceSettings
    {
        /// <summary>Duration of a quick absence when the section gives none.</summary>
        public const int DefaultDurationInMin = 60;

        public AbsenceSettings(ConfSection<AbsenceKey> section)
        {
            StartTimeInMinAfterMidnight = section.Read(AbsenceKey.startTimeInMinAfterMidnight, -1);
            DurationInMin = section.Read(AbsenceKey.durationInMin, DefaultDurationInMin);
            if (DurationInMin <= 0)
                DurationInMin = DefaultDurationInMin;
            Subject = section[AbsenceKey.subject] ?? string.Empty;
            Category = section[AbsenceKey.category] ?? string.Empty;
        }

        public int StartTimeInMinAfterMidnight { get; private set; }
        public int DurationInMin { get; private set; }
        public string Subject { get; private set; }
        public string Category { get; private set; }

        /// <summary>The period of a quick absence created at the given moment.</summary>
        public void QuickPeriod(DateTime now, out DateTime from, out DateTime to)
        {
            from = now;
            if (StartTimeInMinAfterMidnight >= 0)
            {
                DateTime configured = now.Date.AddMinutes(StartTimeInMinAfterMidnight);
                if (configured > now)
                    from = configured;
            }
            to = from.AddMinutes(DurationInMin);
        }
    }
}
