/*
 * A calendar toolbar item for the day view: it passes Day to DisplayState, which keeps the item
 * and the calendar in step, and sets its label and icon.
 */
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    public class DisplayDay : DisplayState
    {
        public DisplayDay(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup, calendar, DatePickerSelectionState.Day)
        {
            Text = text;
            Image = Properties.Resources.datepicker_day;
        }
    }
}
