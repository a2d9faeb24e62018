/*
 * Declares the calendar event handler delegate and a two-way time format choice; H24, valued 0, is
 * the default Timeformat.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar
{
    public delegate void CalendarEventHandler(object sender, CalendarEventArgs e);

    public enum Timeformat
    {
        H24,

        AmPm
    }
}
