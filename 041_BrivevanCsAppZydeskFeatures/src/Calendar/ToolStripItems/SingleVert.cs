/*
 * A toolbar toggle for the calendar's SingleVert flag that works in reverse: checking the item
 * sets SingleVert to false, and unchecking it sets SingleVert to true.
 */
using System;
using System.Management;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems
{
    class SingleVert : ToolStripItemProvider
    {
        Calendar calendar;

        public SingleVert(string itemid, string logicalGroup, Calendar calendar, string text) : base(itemid, logicalGroup)
        {
            this.calendar = calendar;
            Text = text;
            Image = Properties.Resources.calendarmultiv;
            CheckedChanged += new EventHandler(SingleVert_CheckedChanged);
        }

        private void SingleVert_CheckedChanged(object sender, EventArgs e)
        {
            // E.g. when Checked becomes false, calendar.SingleVert is set to true.
            if (Checked)
                calendar.SingleVert = false;
            else
                calendar.SingleVert = true;
        }
    }
}
