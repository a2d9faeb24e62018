/*
 * A toolbar item that selects every row in the given gant when checked, then unchecks itself so
 * that it works as a button.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    class SelectAll:ToolStripItemProvider
    {
        IGant<Mod.User.User> gant;
        public SelectAll(string itemid, string logicalGroup, IGant<Mod.User.User> gant):base(itemid, logicalGroup)
        {
            this.gant = gant;
            Text = "Select all";
            CheckedChanged += new EventHandler(SelectAll_CheckedChanged);
        }

        void SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if(Checked)
            {
                gant.SelectAll();
                // Resetting lets the next click raise CheckedChanged again.
                Checked = false;

            }
        }
    }
}
