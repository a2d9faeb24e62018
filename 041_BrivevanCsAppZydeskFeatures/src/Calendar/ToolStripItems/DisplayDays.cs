/*
 * A calendar toolbar item for the days view: it passes Days to DisplayState, which keeps the item
 * and the calendar in step, and sets its label and icon.
 */
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class DisplayDays : DisplayState
    {
        public DisplayDays(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup, calendar, DatePickerSelectionState.Days)
        {
            Text = text;
            Image = Properties.Resources.datepicker_days;
        }
        
    }
}
