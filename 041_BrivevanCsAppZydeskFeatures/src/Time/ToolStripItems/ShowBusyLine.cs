/*
 * Toolbar toggle that shows or hides the busy line by resizing the gantt's busy-time panel. It
 * stores no flag of its own: 15 pixels means shown and 0 hidden.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    class ShowBusyLine : ToolStripItemProvider{
        private IGant<Mod.User.User> gant;

        public ShowBusyLine(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter, IGant<Mod.User.User> gant) : 
                                                                    base(itemid, logicalGroup, column, painter) {
            this.Text = "Show busy line";
            this.gant = gant;
            // The initial state is read from the panel, so any positive height counts as shown.
            this.Checked = this.gant.BusyTimePanel.Height > 0;
        }

        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            if (this.Checked) {
                gant.BusyTimePanel.Height = 15;
            } else {
                gant.BusyTimePanel.Height = 0;
            }
        }
    }
}
