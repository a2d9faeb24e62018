/*
 * Shows a StandardMessageManager's texts in a list box and lets the user add, remove and reorder
 * them with the buttons. Init must run before any other use, because every handler reads the
 * manager field. Each change in the manager raises MessagesChanged, which rebuilds the list box
 * after first moving onto the UI thread when needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    public partial class StandardSocialMessageManagerConfigurator : UserControl
    {
        protected StandardMessageManager standardemailmessagemanager;

        public StandardSocialMessageManagerConfigurator()
        {
            InitializeComponent();
        }

        public void Init(StandardMessageManager stardardEmailessageManager)
        {
            standardemailmessagemanager = stardardEmailessageManager;
            // Each call adds another subscription, so calling Init twice refreshes the list twice
            // per change.
            standardemailmessagemanager.MessagesChanged += new EventHandler(standardemailmessagemanager_MessagesChanged);
            BeginUpdateMessages();
        }

        private void standardemailmessagemanager_MessagesChanged(object sender, EventArgs e)
        {
            BeginUpdateMessages();
        }

        private void BeginUpdateMessages()
        {
            // Events from another thread are queued onto the control's thread with BeginInvoke,
            // and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(BeginUpdateMessages));
                return;
            }

            Messages.Items.Clear();
            foreach (var message in standardemailmessagemanager.Messages)
            {
                Messages.Items.Add(message);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            if (newMessageBox.Text.Length > 0)
            {
                // Uses the item count as the new placement, which matches the manager only if
                // placements run from zero without gaps.
                standardemailmessagemanager.AddBinding(Messages.Items.Count, newMessageBox.Text);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (Messages.SelectedIndex > -1)
            {
                standardemailmessagemanager.RemoveBinding(Messages.SelectedIndex);
            }
        }

        /// <summary>
        /// Swaps the list items first, then the manager's texts. UpdateBinding's event rebuilds the
        /// list synchronously on this thread, and only then does the selection move. The listBox
        /// argument is not read. For example, selected 2 swaps with 1 and then selects 1.
        /// </summary>
        private void MoveUp(ListBox listBox)
        {
            int selected = Messages.SelectedIndex;
            if (Swap(Messages.Items, selected, selected - 1))
            {
                standardemailmessagemanager.UpdateBinding(selected, selected - 1);
                Messages.SelectedIndex = selected - 1;
            }
        }

        private void MoveDown(ListBox listBox)
        {
            int selected = Messages.SelectedIndex;
            if (Swap(Messages.Items, selected, selected + 1))
            {
                standardemailmessagemanager.UpdateBinding(selected, selected + 1);
                Messages.SelectedIndex = selected + 1;
            }
        }

        private bool Swap(ListBox.ObjectCollection list, int a, int b)
        {
            int lastPlacement = list.Count;
            // Rejects indexes outside 0 to count-1 and equal indexes, so moving the top item up,
            // moving the bottom item down or having no selection does nothing.
            if (a < lastPlacement && b < lastPlacement && a >= 0 && b >= 0 && a != b)
            {
                object temp = list[a];
                list[a] = list[b];
                list[b] = temp;
                return true;
            }
            return false;
        }

        private void personalUpButton_Click(object sender, EventArgs e)
        {
            MoveUp(Messages);
        }

        private void workDownButton_Click(object sender, EventArgs e)
        {
            MoveDown(Messages);
        }
    }
}
