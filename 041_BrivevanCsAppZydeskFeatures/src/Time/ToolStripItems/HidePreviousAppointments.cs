/*
 * Toolbar toggle, starting unchecked, that tells the painter to hide previous appointments and
 * refreshes the views that depend on that setting.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    
    using Brivevan.Cs.Lib.Windows.Forms;

    internal class HidePreviousAppointments : ToolStripItemProvider {
        #region Fields
        private readonly CalendarItemDataProvider itemDataProvider;
        private readonly CalendarItemSubjectColumn itemSubjectColumn;
            #endregion

        public HidePreviousAppointments(String itemid, String logicalGroup, 
                                        CalendarItemDataProvider itemDataProvider,
                                        CalendarItemSubjectColumn itemSubjectColumn, 
                                        CalendarItemColumn column, CalendarItemPainter painter) : base(itemid, logicalGroup, column, painter) {
            this.itemDataProvider = itemDataProvider;
            this.itemSubjectColumn = itemSubjectColumn;
            this.Text = "Hide previous appointments";
            this.Checked = false;
        }

        /// <summary>
        /// The flag is set first so the rebuild uses it. The item data provider is then cleared,
        /// and both columns are invalidated to repaint.
        /// </summary>
        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            painter.HidePreviousAppointments = this.Checked;
            this.itemDataProvider.ClearAll();
            this.itemSubjectColumn.Invalidate();
            this.column.Invalidate();
        }
    }
}
