/*
 * Declares the handler delegates and argument classes for calendar requests and errors. A request
 * carries one user id, wrapped as a one-element UserIDs sequence, together with its own copy of
 * the requested days.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Calendar
{
    public delegate void CalendarEventHandler(object sender, CalendarEventArgs e);
    public delegate void CalendarErrorEventHandler(object sender, CalendarErrorEventArgs e);

    /// <summary>
    /// The periods (days) whose calendar items are wanted for a user.
    /// </summary>
    public class CalendarEventArgs : EventArgs
    {
        public readonly IEnumerable<int> UserIDs;
        public readonly IEnumerable<DateTime> Periods;

        public CalendarEventArgs(int userID, IEnumerable<DateTime> periods)
        {
            this.UserIDs = new int[] { userID };
            // Copied, so later changes to the caller's collection do not reach the event.
            this.Periods = new List<DateTime>(periods);
        }
    }

    public class CalendarErrorEventArgs : EventArgs
    {
        public readonly Exception Exception;

        public CalendarErrorEventArgs(Exception exception)
        {
            this.Exception = exception;
        }
    }
}
