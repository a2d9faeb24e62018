/*
 * A calendar toolbar item for the vacation view: it passes Vacation to DisplayState, which keeps
 * the item and the calendar in step, and sets its label and icon.
 */
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class DisplayVacation : DisplayState
    {
        public DisplayVacation(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup, calendar, DatePickerSelectionState.Vacation)
        {
            Text = text;
            Image = Properties.Resources.datepicker_vacation;
        }
    }
}
