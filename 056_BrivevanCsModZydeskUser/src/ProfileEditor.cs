/*
 * Presents the profiles in a sorted list box with a name box and a column of buttons, and changes
 * only that list until Save hands the whole list to the profile handler and reloads it. New and
 * Rename build fresh Profile objects from the name box. A profile with id 0 counts as not yet
 * stored, so the module, group and export actions refuse it. Init must run before the buttons are
 * used, because it supplies the handler, database and module callback those actions need. The
 * static list box helpers rely on the item type's Equals and CompareTo, which for Profile mean id
 * and name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Edits the profiles: create, rename and delete (stored with Save), and for a stored profile
    /// its licence modules, its synchronised groups, and export to or import from a profile data
    /// file. Also holds the list box helpers of the profile editors.
    /// </summary>
    public class ProfileEditor : UserControl
    {
        private ListBox profilesListBox = new ListBox();
        private TextBox nameTextBox = new TextBox();
        private Button newButton = new Button();
        private Button renameButton = new Button();
        private Button deleteButton = new Button();
        private Button modulesButton = new Button();
        private Button groupsButton = new Button();
        private Button exportButton = new Button();
        private Button importButton = new Button();
        private Button saveButton = new Button();

        private ProfileHandler profilehandler;
        private MsSqlHandler sqlhandler;
        private ProfileLicenseModuleEditorForm.UpdateModules updateModules;

        /// <summary>
        /// Passed as it is to each licence module editor opened from here, so it should be set
        /// before the License modules button is used.
        /// </summary>
        public List<LicenseRestriction> LicenseRestrictions { get; set; } = new List<LicenseRestriction>();

        public ProfileEditor()
        {
            this.profilesListBox.SetBounds(0, 0, 250, 330);
            this.nameTextBox.SetBounds(0, 340, 250, 20);
            Button[] buttons = { this.newButton, this.renameButton, this.deleteButton, this.modulesButton, this.groupsButton, this.exportButton, this.importButton, this.saveButton };
            string[] texts = { "New", "Rename", "Delete", "License modules", "Groups", "Export", "Import", "Save" };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Buttons stack 30 pixels apart from the top: index 0 (New) sits at y 0 and index
                // 7 (Save) at y 210.
                buttons[i].SetBounds(260, i * 30, 110, 23);
                buttons[i].Text = texts[i];
            }
            // A new profile gets id 0, which SelectedStoredProfile treats as unsaved; Add skips it
            // when the trimmed name is empty.
            this.newButton.Click += (s, e) => this.Add(new Profile(new ProfileId(0), new ProfileDesc(this.nameTextBox.Text.Trim()), 0));
            this.renameButton.Click += this.renameButton_Click;
            // Removes the profile from the list box only; the change reaches the handler when Save
            // hands over the list.
            this.deleteButton.Click += (s, e) => RemoveFromListBox(this.profilesListBox, GetSelection<Profile>(this.profilesListBox));
            this.modulesButton.Click += this.modulesButton_Click;
            this.groupsButton.Click += this.groupsButton_Click;
            this.exportButton.Click += this.exportButton_Click;
            this.importButton.Click += this.importButton_Click;
            this.saveButton.Click += this.saveButton_Click;
            // Convert.ToString gives an empty string when nothing is selected, and otherwise the
            // profile name through Profile.ToString.
            this.profilesListBox.SelectedIndexChanged += (s, e) => this.nameTextBox.Text = Convert.ToString(this.profilesListBox.SelectedItem);
            this.Controls.Add(this.profilesListBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.AddRange(buttons);
            this.Size = new Size(375, 365);
        }

        /// <summary>
        /// Import and export run the profile data file as SQL, so they are offered to the database
        /// administrator only.
        /// </summary>
        public void Init(ProfileHandler profilehandler, MsSqlHandler sqlhandler, ProfileLicenseModuleEditorForm.UpdateModules updateModules, bool isDatabaseAdministrator)
        {
            this.profilehandler = profilehandler;
            this.sqlhandler = sqlhandler;
            this.updateModules = updateModules;
            this.exportButton.Enabled = isDatabaseAdministrator;
            this.importButton.Enabled = isDatabaseAdministrator;
            // Reload needs the handler, so the list can only be filled here and not in the
            // constructor.
            this.Reload();
        }

        private void Reload()
        {
            // The handler's profiles are copied and then sorted by name, case-insensitively in the
            // current culture, through Profile.CompareTo.
            SetInListBox(this.profilesListBox, this.profilehandler.Profiles);
        }

        private void Add(Profile profile)
        {
            if (profile.ProfileDesc.Value.Length > 0)
            {
                // ConcatWithCurrent keeps the present items and appends the profile unless
                // Contains, using Profile.Equals, finds one with the same id. The result is then
                // re-sorted.
                SetInListBox(this.profilesListBox, ConcatWithCurrent(this.profilesListBox, new[] { profile }));
            }
        }

        /// <summary>
        /// The selected stored profile, or null with a message when there is none.
        /// </summary>
        private Profile SelectedStoredProfile()
        {
            Profile profile = this.profilesListBox.SelectedItem as Profile;
            // Id 0 is what New assigns, so this rejects a profile that Save has not yet passed to
            // the handler, as well as an empty selection.
            if (profile == null || profile.ProfileId.Value == 0)
            {
                MdiMessageBox.Show("Select a saved profile first.");
                return null;
            }
            return profile;
        }

        private void renameButton_Click(object sender, EventArgs e)
        {
            Profile profile = this.profilesListBox.SelectedItem as Profile;
            string name = this.nameTextBox.Text.Trim();
            if (profile != null && name.Length > 0)
            {
                int index = this.profilesListBox.SelectedIndex;
                // ProfileDesc is readonly, so the new name needs a new Profile with the same id
                // and sync setting. Replacing the item redraws its text. The list is not re-sorted
                // until the next Reload.
                this.profilesListBox.Items[index] = new Profile(profile.ProfileId, new ProfileDesc(name), profile.IncludeSyncGroups);
            }
        }

        private void modulesButton_Click(object sender, EventArgs e)
        {
            Profile profile = this.SelectedStoredProfile();
            if (profile != null)
            {
                // ShowDialog blocks until the module editor closes; the list here is not reloaded
                // afterwards.
                ProfileLicenseModuleEditorForm form = new ProfileLicenseModuleEditorForm(this.sqlhandler, profile, this.updateModules);
                form.LicenseRestrictions = this.LicenseRestrictions;
                form.ShowDialog();
            }
        }

        private void groupsButton_Click(object sender, EventArgs e)
        {
            Profile profile = this.SelectedStoredProfile();
            if (profile != null)
            {
                new ProfileGroupZyncEditorForm(this.sqlhandler, profile).ShowDialog();
            }
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            Profile profile = this.SelectedStoredProfile();
            if (profile == null)
            {
                return;
            }
            // The suggested file name is the profile name plus .sql, and File.WriteAllText
            // overwrites an existing file.
            using (SaveFileDialog dialog = new SaveFileDialog() { FileName = profile.ProfileDesc.Value + ".sql", Filter = "Profile data (*.sql)|*.sql" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(dialog.FileName, this.profilehandler.ExportProfileAll(profile.ProfileId));
                }
            }
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = "Profile data (*.sql)|*.sql" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Reading the file and importing it share one try, so an unreadable file and a
                    // failed import both end in the message. The list reloads only when the import
                    // reports success.
                    if (this.profilehandler.ImportProfileAll(File.ReadAllText(dialog.FileName)))
                    {
                        this.Reload();
                    }
                }
                catch (Exception ex)
                {
                    MdiMessageBox.Show("Could not import profile, " + ex.Message, "Import profile");
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Cast throws if any item is not a Profile. Reload then shows the handler's list as it
            // reads back after the assignment.
            this.profilehandler.Profiles = this.profilesListBox.Items.Cast<Profile>().ToList();
            this.Reload();
        }

        #region list box helpers

        /// <summary>
        /// Replaces the items of the list box with the values, sorted.
        /// </summary>
        public static void SetInListBox<T>(ListBox listbox, IEnumerable<T> values)
        {
            // A copy is sorted so the caller's sequence stays untouched. List.Sort uses T's
            // IComparable and throws InvalidOperationException when T has no default comparer.
            List<T> list = new List<T>(values);
            list.Sort();
            // BeginUpdate and EndUpdate keep the list box from redrawing after each Add.
            listbox.BeginUpdate();
            listbox.Items.Clear();
            foreach (T value in list)
            {
                listbox.Items.Add(value);
            }
            listbox.EndUpdate();
        }

        public static IEnumerable<T> GetSelection<T>(ListBox listbox)
        {
            // ToList takes a snapshot, so a caller such as the Delete button can remove items
            // while it walks the result.
            return listbox.SelectedItems.OfType<T>().ToList();
        }

        /// <summary>
        /// The items of the list box followed by those values it does not hold yet.
        /// </summary>
        public static IEnumerable<T> ConcatWithCurrent<T>(ListBox listbox, IEnumerable<T> values)
        {
            // Items that are not a T are left out of the result.
            List<T> list = listbox.Items.OfType<T>().ToList();
            foreach (T value in values)
            {
                // Contains uses T's Equals; for Profile that compares ProfileId only.
                if (!list.Contains(value))
                {
                    list.Add(value);
                }
            }
            return list;
        }

        public static void RemoveFromListBox<T>(ListBox listbox, IEnumerable<T> values)
        {
            foreach (T value in values)
            {
                // Items.Remove does nothing for a value the list box does not hold.
                listbox.Items.Remove(value);
            }
        }

        #endregion
    }

    /// <summary>
    /// The window of the profile editor.
    /// </summary>
    public class ProfileEditorForm : Lib.Windows.Forms.MdiForm
    {
        private ProfileEditor profileEditor = new ProfileEditor();

        public List<LicenseRestriction> LicenseRestrictions
        {
            // Write-only; the value goes to the inner editor, which gives it to each licence
            // module editor it opens.
            set { this.profileEditor.LicenseRestrictions = value; }
        }

        public ProfileEditorForm()
        {
            this.profileEditor.Location = new Point(8, 26);
            this.Controls.Add(this.profileEditor);
            this.ClientSize = new Size(391, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Profile Editor";
        }

        /// <summary>
        /// The layout handler is taken for the callers' sake; layouts are not edited here.
        /// </summary>
        public void Init(LayoutHandler layouthandler, ProfileHandler profilehandler, MsSqlHandler sqlhandler, ProfileLicenseModuleEditorForm.UpdateModules updateModules, bool isDatabaseAdministrator)
        {
            this.profileEditor.Init(profilehandler, sqlhandler, updateModules, isDatabaseAdministrator);
        }
    }
}
