/*
 * Reads a colleague's groups, offers them in a modal list and publishes the pick through
 * SelectedGroup and the GroupSelected event. SelectGroup returns only after the dialog closes. The
 * event is raised only when a group was picked, and after SelectedGroup has been set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// Lists the groups a colleague is a member of; the group picked (double click or Enter) is
    /// reported with GroupSelected.
    /// </summary>
    public class UserGroupSelector
    {
        private const string logId = "UserGroupSelector";

        private readonly GroupProvider groupProvider;
        private readonly ZydeskForm owner;
        private readonly LanguageConfig langconfig;

        public event EventHandler GroupSelected;

        public UserGroupSelector(GroupProvider groupProvider, ZydeskForm owner, LanguageConfig langconfig)
        {
            this.groupProvider = groupProvider;
            this.owner = owner;
            this.langconfig = langconfig;
        }

        /// <summary>
        /// The group picked last.
        /// </summary>
        public Group SelectedGroup { get; private set; }

        /// <summary>
        /// Blocks until the dialog is closed; the caller reads SelectedGroup in the GroupSelected
        /// handler or after the call.
        /// </summary>
        public void SelectGroup(Mod.User.User user)
        {
            Group[] groups;
            try
            {
                // Sorted by name. If the provider fails, the failure is logged and no dialog
                // opens.
                groups = groupProvider.LocalUsersGroups(user.Id, user.Dn).OrderBy(g => g.Name).ToArray();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Could not read the groups of " + user.Dn, ex);
                return;
            }

            using (Form form = new Form())
            {
                form.Text = langconfig.EntryString(LanguageIdentifiers.user_groupsselect_show_group_membership_for) + " " + user.DisplayName;
                form.StartPosition = FormStartPosition.CenterParent;
                form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                form.ShowInTaskbar = false;
                form.Size = new System.Drawing.Size(320, 360);
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                // Each group is listed by its ToString text.
                list.Items.AddRange(groups);
                Action pick = () =>
                {
                    // With no item selected a double click or Enter does nothing, so the dialog
                    // stays open.
                    if (list.SelectedItem is Group)
                    {
                        SelectedGroup = (Group)list.SelectedItem;
                        // Setting DialogResult closes the modal form with OK.
                        form.DialogResult = DialogResult.OK;
                    }
                };
                list.DoubleClick += (s, e) => pick();
                list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(); };
                form.Controls.Add(list);
                // Closing without a pick leaves SelectedGroup at the previous pick and raises
                // nothing.
                if (form.ShowDialog(owner) == DialogResult.OK && GroupSelected != null)
                    GroupSelected(this, EventArgs.Empty);
            }
        }
    }
}
