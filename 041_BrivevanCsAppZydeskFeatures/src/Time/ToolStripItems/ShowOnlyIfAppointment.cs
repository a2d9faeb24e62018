/*
 * Toolbar toggle labelled "Show only if appointment" that starts unchecked and is built on the
 * shared column-and-painter base.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    class ShowOnlyIfAppointment : ToolStripItemProvider{
        public ShowOnlyIfAppointment(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter, IGant<Mod.User.User> gant)
            : base(itemid, logicalGroup, column, painter) {
            this.Text = "Show only if appointment";
            this.Checked = false;
        }
        
        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e){
        }
    }
}
