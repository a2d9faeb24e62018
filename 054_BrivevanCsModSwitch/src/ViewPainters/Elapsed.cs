using System;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// The running-time text of the duration cells.
    /// </summary>
    public static class Elapsed
    {
        /// <summary>
        /// "mm:ss" below an hour, "hh:mm:ss" from one; a negative span shows as "00:00".
        /// </summary>
        public static string Text(TimeSpan span)
        {
            if (span < TimeSpan.Zero) span = TimeSpan.Zero;
            return span.TotalHours >= 1 ? ((int)span.TotalHours).ToString("00") + span.ToString(@"\:mm\:ss") : span.ToString(@"mm\:ss");
        }
    }
}
