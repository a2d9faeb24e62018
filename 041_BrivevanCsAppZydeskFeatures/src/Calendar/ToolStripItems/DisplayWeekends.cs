/*
 * A toolbar toggle that copies its checked state into calendar.CanSelectWeekends on each change.
 * Unlike the view items it sets no image, and the button it builds carries the item's text.
 */
using System;
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class DisplayWeekends : ToolStripItemProvider
    {
        Calendar calendar;

        public DisplayWeekends(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup)
        {
            this.calendar = calendar;
            Text = text;
            CheckedChanged += new EventHandler(DisplayWeekends_CheckedChanged);
            
        }

        public override Brivevan.Cs.Lib.Windows.Forms.ExtendedToolStripButton ToToolStripButton()
        {
            // The base builds the button first, and Text is then copied onto it.
            ExtendedToolStripButton result = base.ToToolStripButton();
            result.Text = this.Text;
            
            return result;
        }

        private void DisplayWeekends_CheckedChanged(object sender, EventArgs e)
        {
            calendar.CanSelectWeekends = Checked;
        }
    }
}
