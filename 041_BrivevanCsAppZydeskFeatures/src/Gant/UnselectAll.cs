/*
 * A toolbar item that unselects every row in the given gant when checked, then unchecks itself so
 * that it works as a button.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    class UnselectAll:ToolStripItemProvider
    {
        IGant<Mod.User.User> gant;
        public UnselectAll(string itemid, string logicalGroup, IGant<Mod.User.User> gant):base(itemid, logicalGroup)
        {
            this.gant = gant;
            Text = "Unselect all";
            CheckedChanged += new EventHandler(UnselectAll_CheckedChanged);
        }

        void UnselectAll_CheckedChanged(object sender, EventArgs e)
        {
            if(Checked)
            {
                gant.UnselectAll();
                // Resetting lets the next click raise CheckedChanged again.
                Checked = false;

            }
        }
    }
}
