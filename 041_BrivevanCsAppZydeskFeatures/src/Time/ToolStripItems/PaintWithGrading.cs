/*
 * Toolbar toggle for the painter's grading. It starts from the painter's current setting, and each
 * change invalidates the item column to repaint.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    class PaintWithGrading : ToolStripItemProvider{
        public PaintWithGrading(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter )
            : base(itemid, logicalGroup, column, painter) {
            this.Text = "Paint with grading";
            this.Checked = this.painter.PaintWithGrading;
        }

        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            painter.PaintWithGrading = this.Checked;
            this.column.Invalidate();
        }
    }
}
