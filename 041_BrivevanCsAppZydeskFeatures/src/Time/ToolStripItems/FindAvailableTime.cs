/*
 * Toolbar toggle that shows and hides the locate-free-time form and keeps its checked state in
 * step with the form's visibility. Checking opens the form centred on the owner, but only when the
 * form's user column has a selection or the form can use all users. Otherwise a notice is shown
 * and the toggle unchecks itself. Hiding the form by other means unchecks the toggle through
 * VisibleChanged. Calendar selection changes are forwarded to the form as a begin and end date.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems {
    using System;
    using System.Windows.Forms;
    
    using Brivevan.Cs.App.Zydesk.Features.Calendar;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.App.Zydesk.Features.MainForm;

    internal class FindAvailableTime : ToolStripItemProvider {
        private LocateFreeTimeForm form;
        private LanguageConfig lang;

        private ZydeskForm ownerform;

        public FindAvailableTime(System.String itemid, String logicalGroup, CalendarItemColumn column,
                                CalendarItemPainter painter, LocateFreeTimeForm form, LanguageConfig lang, Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar calendar, ZydeskForm ownerform)
            : base(itemid, logicalGroup, column, painter) {

            this.ownerform = ownerform;
            this.lang = lang;

            // The "&" characters are stripped from the localized label before it is used as the
            // item text.
            this.Text = lang.EntryString(LanguageIdentifiers.locatefreetime).Replace("&", "");

            this.form = form;
            this.form.Owner = ownerform;
            this.form.VisibleChanged += new EventHandler(form_VisibleChanged);

            calendar.SelectionChanged += new CalendarEventHandler(calendar_SelectionChanged);
        }

        void form_VisibleChanged(object sender, EventArgs e) {
            // Assigns only when they differ. Unchecking hides the form, and the resulting
            // VisibleChanged then finds both already false.
            if (this.Checked != this.form.Visible) {
                this.Checked = this.form.Visible;
            }
        }

        protected override void ItemProvider_CheckedChanged(object sender, EventArgs e) {
            if (this.Checked) {
                if (!this.form.Visible) {
                    bool cancel = true;
                    if (this.form.Usercolumn.SelectedCount != 0 || this.form.CanUseAll) {
                        cancel = false;
                    }
                    if (cancel) {
                        Mod.Form.MdiMessageBox.Show(this.lang.EntryString(LanguageIdentifiers.locatefreetime_notice_norecipents), this.lang.EntryString(LanguageIdentifiers.locatefreetime_notice_title));
                        // Unchecking re-enters this handler with Checked false, which calls Hide
                        // on the form that was never shown.
                        this.Checked = false;
                    }
                    else this.form.ShowCenteredOwner(ownerform);
                }
            } else {
                this.form.Hide();
            }
        }

        /// <summary>
        /// Takes the first and last dates in the selection's enumeration order. An empty selection,
        /// or one holding only DateTime.MinValue, leaves the form unchanged.
        /// </summary>
        private void calendar_SelectionChanged(object sender, CalendarEventArgs e) {
            DateTime min = DateTime.MinValue;
            DateTime max = DateTime.MinValue;
            foreach (DateTime dt in e.Selection) {
                if (min == DateTime.MinValue)
                    min = dt;
                max = dt;
            }
            if (min != DateTime.MinValue)
                this.form.setSelected(min, max);
        }
    }
}
