/*
 * Holds pending account changes between Init and Save. Adding a directory user records its dn.
 * Removing an account either undoes a pending add or queues the account for deletion. The list box
 * and the combo box both hold Item entries that are equal by dn, which keeps a directory user from
 * being listed twice. Save deletes the queued accounts, creates accounts for the added dns, clears
 * both queues and raises SavePressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Lists the ZyDesk user accounts; accounts are added for directory users and removed, and
    /// Save stores the changes and raises SavePressed.
    /// </summary>
    public class ZydeskUserAdmin : UserControl
    {
        private ListBox accountsListBox = new ListBox();
        private ComboBox directoryComboBox = new ComboBox();
        private Button addButton = new Button();
        private Button removeButton = new Button();
        private Button saveButton = new Button();

        private ZydeskUserHandler handler;
        /// <summary>
        /// Dns added since the last Save, not yet stored.
        /// </summary>
        private List<string> added = new List<string>();
        /// <summary>
        /// Stored accounts removed from the list since the last Save.
        /// </summary>
        private List<ZydeskUser> removed = new List<ZydeskUser>();

        public event EventHandler SavePressed;

        public ZydeskUserAdmin()
        {
            this.accountsListBox.SetBounds(0, 0, 449, 340);
            // Anchored on all sides, so the list grows with the control while the combo box and
            // buttons stay along the bottom.
            this.accountsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.directoryComboBox.SetBounds(0, 350, 280, 21);
            this.directoryComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.directoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.addButton.SetBounds(290, 349, 75, 23);
            this.removeButton.SetBounds(370, 349, 75, 23);
            this.saveButton.SetBounds(290, 400, 75, 23);
            foreach (Button button in new[] { this.addButton, this.removeButton, this.saveButton })
            {
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
            this.addButton.Text = "Add";
            this.removeButton.Text = "Remove";
            this.saveButton.Text = "Save";
            this.addButton.Click += this.addButton_Click;
            this.removeButton.Click += this.removeButton_Click;
            this.saveButton.Click += this.saveButton_Click;
            this.Controls.AddRange(new Control[] { this.accountsListBox, this.directoryComboBox, this.addButton, this.removeButton, this.saveButton });
            this.Size = new Size(449, 426);
        }

        public void Init(ZydeskUserHandler zydeskuserhandler, UserProvider userprovider)
        {
            this.handler = zydeskuserhandler;
            this.accountsListBox.Items.Clear();
            foreach (ZydeskUser user in this.handler.ZydeskUsers)
            {
                // Each existing account becomes an Item that carries its ZydeskUser, which Remove
                // needs in order to queue a deletion.
                this.accountsListBox.Items.Add(new Item(user.Dn, user.Username.Value, user));
            }
            this.directoryComboBox.Items.Clear();
            foreach (User.User user in userprovider.GetUsers(UsrTypeName.Person))
            {
                // Directory entries carry no account, so their User is null.
                this.directoryComboBox.Items.Add(new Item(user.Dn, user.DisplayName, null));
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            Item item = this.directoryComboBox.SelectedItem as Item;
            // Contains compares by dn, so a user who already has an account or was just added is
            // skipped.
            if (item == null || this.accountsListBox.Items.Contains(item))
            {
                return;
            }
            this.added.Add(item.Dn);
            this.accountsListBox.Items.Add(item);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            Item item = this.accountsListBox.SelectedItem as Item;
            if (item == null)
            {
                return;
            }
            // When the dn was added in this session, dropping it from the added list is enough.
            // Otherwise the item's User is queued for Delete on Save.
            if (!this.added.Remove(item.Dn))
            {
                this.removed.Add(item.User);
            }
            this.accountsListBox.Items.Remove(item);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Deletes run before creates. Example: removing a stored account and adding the same
            // user again leaves its User in removed and its dn in added, so Save deletes the old
            // account and then creates a new one.
            foreach (ZydeskUser user in this.removed)
            {
                this.handler.Delete(user);
            }
            foreach (string dn in this.added)
            {
                this.handler.Create(dn);
            }
            // Cleared so the next Save starts with no pending changes; the list box keeps its
            // items.
            this.removed.Clear();
            this.added.Clear();
            this.SavePressed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A list entry: a directory user by dn, with its account once it has one.
        /// </summary>
        private class Item
        {
            public readonly string Dn;
            public readonly string Text;
            public readonly ZydeskUser User;

            public Item(string dn, string text, ZydeskUser user)
            {
                this.Dn = dn;
                this.Text = text;
                this.User = user;
            }

            public override bool Equals(object obj)
            {
                // Equality and the hash use only Dn, which lets Contains in addButton_Click match
                // a directory entry against an existing account.
                return obj is Item && ((Item)obj).Dn == this.Dn;
            }

            public override int GetHashCode()
            {
                return this.Dn.GetHashCode();
            }

            public override string ToString()
            {
                // ListBox and ComboBox display ToString, so each entry shows the account's user
                // name or the directory display name.
                return this.Text;
            }
        }
    }
}
