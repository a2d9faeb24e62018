using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region event args, enums and delegates

    /// <summary>
    /// tell how many days to select
    /// </summary>
    public enum DatePickerSelectionState
    {
        /// <summary>
        /// select one day
        /// </summary>
        Day = 0,
        /// <summary>
        /// select two days
        /// </summary>
        Days,
        /// <summary>
        /// select one week
        /// </summary>
        OneWeek,
        /// <summary>
        /// select two weeks
        /// </summary>
        TwoWeeks,
        /// <summary>
        /// select the month
        /// </summary>
        Month,
        /// <summary>
        /// vacation
        /// </summary>
        Vacation,
        // name ZyDesk's calendar week button uses
        Week = OneWeek,
    }

    /// <summary>
    /// Handlers receive DatePickerEventArgs. DatePickerSelectionState numbers from Day = 0 upward,
    /// so inserting a member shifts later values.
    /// </summary>
    public delegate void DatePickerEventHandler(object sender, DatePickerEventArgs e);

    #endregion

    /// <summary>
    /// The dates selected after the change.
    /// </summary>
    public class DatePickerEventArgs : System.EventArgs
    {
        public readonly DateTime[] DateTimes;

        public DatePickerEventArgs(IEnumerable<DateTime> dateTimes)
        {
            DateTimes = new List<DateTime>(dateTimes).ToArray();
        }
    }
}
