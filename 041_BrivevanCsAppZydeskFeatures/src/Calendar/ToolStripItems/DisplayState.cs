/*
 * A base class for toolbar items that ties one check item to one calendar selection state in both
 * directions. When the calendar changes state, each item checks itself if its state is now current
 * and unchecks itself otherwise. When an item is checked by the user, it pushes its own state to
 * the calendar.
 */
using System;
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    public class DisplayState : ToolStripItemProvider
    {
        Calendar calendar;
        DatePickerSelectionState state;

        public DisplayState(string itemid, string logicalGroup, Calendar calendar, DatePickerSelectionState state) : base(itemid, logicalGroup)
        {
            this.calendar = calendar;
            calendar.SelectionStateChanged += new EventHandler(calendar_SelectionStateChanged);
            this.state = state;
            CheckedChanged += new EventHandler(DisplayDay_CheckedChanged);
        }

        private void calendar_SelectionStateChanged(object sender, EventArgs e)
        {
            if (calendar.SelectionState == state)
            {
                // Testing Checked first avoids setting it again, so CheckedChanged is not raised
                // for an item that is already on.
                if (!Checked)
                {
                    Checked = true;
                }
            }
            else
            {
                Checked = false;
            }
        }

        private void DisplayDay_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked && calendar.SelectionState != state)
                calendar.SelectionState = state;

            // While the calendar is still in this state, an uncheck by the user is undone, so
            // clicking the active mode cannot leave no mode checked.
            if (calendar.SelectionState == state)
                Checked = true;
        }

        /// <summary>
        /// Hides the text, so these items show only their image even though subclasses set Text.
        /// </summary>
        protected override bool ShowText
        {
            get
            {
                return false;
            }
        }
    }
}
