/*
 * Two toolbar items that work as one-shot commands on a Gantt-style grid. When an item becomes
 * checked, its handler calls the grid's CollapseAll or ExpandAll and then unchecks the item, so it
 * never stays checked. Each item works on the IGant instance it received at construction.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    class CollapseAll : ToolStripItemProvider
    {
        IGant<Brivevan.Cs.Mod.User.User> gant;
        public CollapseAll(string itemid, string logicalGroup, IGant<Brivevan.Cs.Mod.User.User> gant) : base(itemid, logicalGroup)
        {
            this.gant = gant;
            this.Text = "Collapse all";
            this.CheckedChanged += new EventHandler(this.UnselectAll_CheckedChanged);
        }

        private void UnselectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked back to false below may raise CheckedChanged again; this guard turns
            // that second call into a no-op.
            if (this.Checked)
            {
                this.gant.Grid.CollapseAll();
                this.Checked = false;
            }
        }
    }

    class ExpandAll : ToolStripItemProvider
    {
        IGant<Brivevan.Cs.Mod.User.User> gant;
        public ExpandAll(string itemid, string logicalGroup, IGant<Brivevan.Cs.Mod.User.User> gant) : base(itemid, logicalGroup)
        {
            this.gant = gant;
            this.Text = "Expand all";
            this.CheckedChanged += new EventHandler(this.SelectAll_CheckedChanged);
        }

        private void SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as CollapseAll: act only on the transition to checked, then reset the
            // item.
            if (this.Checked)
            {
                this.gant.Grid.ExpandAll();
                this.Checked = false;
            }
        }
    }
}
