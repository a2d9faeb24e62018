/*
 * Shows one calendar entry's subject, location, two from/to lines and an alphabetically sorted
 * participant list in a non-dockable MDI child form. Callers fill the labels through the setters
 * and feed participants one at a time through AddItem, which may be called from a worker thread.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public partial class CalendarEntryParticipantsForm : MdiChildForm
    {
        public CalendarEntryParticipantsForm()
        {
            this.InInitializeComponent = true;
            this.InitializeComponent();
            this.InInitializeComponent = false;

            IsDockable = false;
            // Sorting is switched on after initialization, so every item added later lands in
            // alphabetical order rather than arrival order.
            listBoxParticipants.Sorted = true;
        }

        public void Clear()
        {
            listBoxParticipants.Items.Clear();
        }

        public void AddItem(string item)
        {
            // Off the UI thread the call re-posts itself asynchronously to the list box's thread
            // and returns at once, so the item appears later; on the UI thread it is added
            // directly.
            if (listBoxParticipants.InvokeRequired)
            {
                listBoxParticipants.BeginInvoke(new AddItemDelegate(AddItem), new object[] { item });
            }
            else
            {
                listBoxParticipants.Items.Add(item);
            }
        }

        public void Localize(string title, string ok)
        {
            Text = title;
            okButton.Text = ok;
        }

        public void SetLocation(string location)
        {
            labelLocation.Text = location;
        }

        public void SetSubject(string subject)
        {
            labelSubject.Text = subject;
        }

        public void SetFromTo(string fromTo)
        {
            labelFromTo.Text = fromTo;
        }

        public void SetFromTo2(string fromTo2)
        {
            labelFromTo2.Text = fromTo2;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Hides the form instead of closing it, so the same instance can be cleared, refilled
            // and shown again.
            DialogResult = DialogResult.OK;
            this.Visible = false;
        }

        private delegate void AddItemDelegate(string item);
    }
}
