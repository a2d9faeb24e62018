/*
 * Toolbar toggle that sets the gantt's legend toolstrip visibility to match its checked state.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.App.Zydesk.Features.Gant;
    using Brivevan.Cs.Lib.Windows.Forms;

    class ShowLegends : ToolStripItemProvider {
        Brivevan.Cs.App.Zydesk.Features.Gant.Gant gant;

        public ShowLegends(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter, Brivevan.Cs.App.Zydesk.Features.Gant.Gant gant)
            : base(itemid, logicalGroup, column, painter) {
                this.gant = gant;
                this.Text = "Show legends";
                // Starts unchecked whatever the legend's current visibility is.
                this.Checked = false;
        }

        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            gant.LegendToolstripVisible = Checked;
        }
    }
}
