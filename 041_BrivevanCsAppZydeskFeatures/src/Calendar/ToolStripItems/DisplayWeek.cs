/*
 * A calendar toolbar item for the week view: it passes Week to DisplayState, which keeps the item
 * and the calendar in step, and sets its label and icon.
 */
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    public class DisplayWeek : DisplayState
    {
        public DisplayWeek(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup, calendar, DatePickerSelectionState.Week)
        {
            Text = text;
            Image = Properties.Resources.datepicker_week;
        }
    }
}
