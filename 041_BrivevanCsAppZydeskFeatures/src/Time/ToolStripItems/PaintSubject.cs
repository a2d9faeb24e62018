/*
 * Toolbar toggle for whether the painter draws item subjects. It starts from the painter's current
 * setting and invalidates the item column so the change shows.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    class PaintSubject : ToolStripItemProvider{
        #region Constructors
        public PaintSubject(String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter)
            : base(itemid, logicalGroup, column, painter) {
                this.Text = "Show subject";
                this.Checked = this.painter.PaintSubject;
        }
        #endregion

        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            painter.PaintSubject = this.Checked;
            this.column.Invalidate();
        }
    }
}
