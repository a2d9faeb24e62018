/*
 * Shared base for the time-view toolbar toggles. It keeps the item column and painter for
 * subclasses and routes CheckedChanged to one abstract handler that each subclass overrides.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;

    using Brivevan.Cs.Lib.Windows.Forms;

    internal abstract class ToolStripItemProvider : Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider {
        #region Fields
        protected CalendarItemColumn column;
        protected CalendarItemPainter painter;
        #endregion

        protected abstract void ItemProvider_CheckedChanged(object sender, EventArgs e);

        public ToolStripItemProvider (String itemid, String logicalGroup, CalendarItemColumn column, CalendarItemPainter painter)
            : base(itemid, logicalGroup) {
            this.column = column;
            this.painter = painter;

            // The handler is attached before a subclass constructor body runs. Any CheckedChanged
            // raised by that body's Checked assignment therefore already reaches the override, so
            // subclasses set their own fields first.
            this.CheckedChanged += new EventHandler(this.ItemProvider_CheckedChanged);
        }

        /// <summary>
        /// The button receives the provider's Text as it is at the time of this call.
        /// </summary>
        public override ExtendedToolStripButton ToToolStripButton() {
            ExtendedToolStripButton tsiSubject = base.ToToolStripButton();
            tsiSubject.Text = this.Text;
            return tsiSubject;
        }
    }
}
