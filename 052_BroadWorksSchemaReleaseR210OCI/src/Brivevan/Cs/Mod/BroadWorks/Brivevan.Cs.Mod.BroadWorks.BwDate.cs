using System;

namespace Brivevan.Cs.Mod.BroadWorks
{
    //broadworks dates are epoch dates in milliseconds since 1970 UTC
    public class BwDate
    {
        /// <summary>
        /// Epoch origin for platform timestamps, marked Utc so results compare and convert as UTC.
        /// </summary>
        public static DateTime BaseDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        //return UTC of timespan... does not have correct timezone offset
        public static DateTime GetDateFromBwTime(long millisecs)
        {
            // Example: 86400000 gives 1970-01-02 00:00 UTC. Convert with ToLocalTime before
            // showing a local time.
            return BaseDateTime.AddMilliseconds(millisecs);
        }
    }
}
