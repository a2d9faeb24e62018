/*
 * Toolbar toggle for the painter's hour lines. Its initial state comes from the painter's current
 * setting.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    class PaintHourLines : ToolStripItemProvider{
        private IGant<Mod.User.User> gantt;

        public PaintHourLines(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter, IGant<Mod.User.User> gantt) : 
                                                                    base(itemid, logicalGroup, column, painter) {
            this.gantt = gantt;
            this.Text = "Show hourlines";
            this.Checked = this.painter.PaintWithHourLines;
        }

        /// <summary>
        /// Hour-line changes repaint both the item column and the gantt's busy-time panel.
        /// </summary>
        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            painter.PaintWithHourLines = this.Checked;
            this.column.Invalidate();
            this.gantt.BusyTimePanel.Invalidate();
        }
    }
}
