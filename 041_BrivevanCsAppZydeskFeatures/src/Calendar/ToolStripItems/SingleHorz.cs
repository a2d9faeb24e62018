/*
 * A toolbar toggle for the calendar's SingleHorz flag that works in reverse: checking the item
 * sets SingleHorz to false, and unchecking it sets SingleHorz to true.
 */
using System;
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class SingleHorz : ToolStripItemProvider
    {
        Calendar calendar;

        public SingleHorz(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup)
        {
            this.calendar = calendar;
            Text = text;
            Image = Properties.Resources.calendarmultih;
            CheckedChanged += new EventHandler(SingleHorz_CheckedChanged);
        }

        private void SingleHorz_CheckedChanged(object sender, EventArgs e)
        {
            // E.g. when Checked becomes false, calendar.SingleHorz is set to true.
            if (Checked)
                calendar.SingleHorz = false;
            else
                calendar.SingleHorz = true;
        }
    }
}
