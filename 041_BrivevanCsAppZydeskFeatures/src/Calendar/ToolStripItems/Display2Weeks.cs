/*
 * A calendar toolbar item for the two-week view: it passes TwoWeeks to DisplayState, which keeps
 * the item and the calendar in step, and sets its label and icon.
 */
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class Display2Weeks : DisplayState
    {
        public Display2Weeks(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup, calendar, DatePickerSelectionState.TwoWeeks)
        {
            Text = text;
            Image = Properties.Resources.datepicker_2weeks;
        }
    }
}
