/*
 * A control and a form for choosing which groups, identified by their dn, a profile synchronizes,
 * and whether that list includes or excludes them. When the form loads, it queries SQL for every
 * group and for the groups already mapped to the profile, and fills the control's two list boxes.
 * Add and Remove change only the right-hand list, using the ProfileEditor helpers. Save first
 * copies the include flag onto the in-memory profile, then sends one batched statement that
 * replaces the profile's mapping rows and sync method, and finally closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.Common;

using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.Mail;
using System.Net.Http.Headers;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileGroupZyncEditor : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox allgroupsListBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox syncgroupsListBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.RadioButton excludeRadioButton;
        private System.Windows.Forms.RadioButton includeRadioButton;


        public string ProfileName
        {
            get { return this.profileLabel.Text; }
            set { profileLabel.Text = value; }
        }

        /// <summary>
        /// Maps the radio pair to 1 for Include and 0 for Exclude. The setter treats any value
        /// other than 1 as Exclude, so setting 2 checks Exclude and reads back as 0.
        /// </summary>
        public int IncludeGroups
        {
            get { return this.includeRadioButton.Checked ? 1 : 0; }
            set
            {
                if (value == 1) this.includeRadioButton.Checked = true;
                else this.excludeRadioButton.Checked = true;
            }
        }

        public IEnumerable<ProfileGroup> AllGroups
        {
            set { ProfileEditor.SetInListBox(this.allgroupsListBox, value); }
        }

        /// <summary>
        /// The getter yields only those selected entries that also appear in the all-groups list.
        /// ListBox.Items.Contains relies on ProfileGroup.Equals, which compares dn, so a mapped
        /// group whose dn is missing from the all-groups query is left out here and therefore from
        /// the next save.
        /// </summary>
        public IEnumerable<ProfileGroup> SyncGroups
        {
            get
            {
                foreach (object o in syncgroupsListBox.Items)
                {
                    if (allgroupsListBox.Items.Contains(o)) yield return o as ProfileGroup;
                }
            }
            set { ProfileEditor.SetInListBox(this.syncgroupsListBox, value); }
        }

        public ProfileGroupZyncEditor()
        {
            this.InitializeComponent();
        }

        #region EventHandlers

        private void addButton_Click(object sender, EventArgs e)
        {
            // Merges the entries highlighted in the all-groups list with those already in the sync
            // list, and the merged sequence replaces the sync list's contents.
            IEnumerable<ProfileGroup> selection = ProfileEditor.GetSelection<ProfileGroup>(this.allgroupsListBox);
            ProfileEditor.SetInListBox(this.syncgroupsListBox, ProfileEditor.ConcatWithCurrent(this.syncgroupsListBox, selection));
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Only entries highlighted in the sync list are removed; the all-groups list never
            // changes.
            IEnumerable<ProfileGroup> removeSelection = ProfileEditor.GetSelection<ProfileGroup>(this.syncgroupsListBox);
            ProfileEditor.RemoveFromListBox(this.syncgroupsListBox, removeSelection);
        }

        #endregion EventHandlers

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.profileLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.allgroupsListBox = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.excludeRadioButton = new System.Windows.Forms.RadioButton();
            this.includeRadioButton = new System.Windows.Forms.RadioButton();
            this.syncgroupsListBox = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.profileLabel);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Editing profile";
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.Location = new System.Drawing.Point(7, 20);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(35, 13);
            this.profileLabel.TabIndex = 0;
            this.profileLabel.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.allgroupsListBox);
            this.groupBox2.Location = new System.Drawing.Point(4, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(170, 321);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "All Groups";
            // 
            // allgroupsListBox
            // 
            this.allgroupsListBox.FormattingEnabled = true;
            this.allgroupsListBox.Location = new System.Drawing.Point(10, 20);
            this.allgroupsListBox.Name = "allgroupsListBox";
            this.allgroupsListBox.Size = new System.Drawing.Size(150, 290);
            this.allgroupsListBox.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.excludeRadioButton);
            this.groupBox3.Controls.Add(this.includeRadioButton);
            this.groupBox3.Controls.Add(this.syncgroupsListBox);
            this.groupBox3.Location = new System.Drawing.Point(284, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(164, 321);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Selected groups";
            // 
            // excludeRadioButton
            // 
            this.excludeRadioButton.AutoSize = true;
            this.excludeRadioButton.Location = new System.Drawing.Point(83, 20);
            this.excludeRadioButton.Name = "excludeRadioButton";
            this.excludeRadioButton.Size = new System.Drawing.Size(63, 17);
            this.excludeRadioButton.TabIndex = 5;
            this.excludeRadioButton.Text = "Exclude";
            this.excludeRadioButton.UseVisualStyleBackColor = true;
            // 
            // includeRadioButton
            // 
            this.includeRadioButton.AutoSize = true;
            this.includeRadioButton.Checked = true;
            this.includeRadioButton.Location = new System.Drawing.Point(6, 20);
            this.includeRadioButton.Name = "includeRadioButton";
            this.includeRadioButton.Size = new System.Drawing.Size(60, 17);
            this.includeRadioButton.TabIndex = 6;
            this.includeRadioButton.TabStop = true;
            this.includeRadioButton.Text = "Include";
            this.includeRadioButton.UseVisualStyleBackColor = true;
            // 
            // syncgroupsListBox
            // 
            this.syncgroupsListBox.FormattingEnabled = true;
            this.syncgroupsListBox.Location = new System.Drawing.Point(6, 46);
            this.syncgroupsListBox.Name = "syncgroupsListBox";
            this.syncgroupsListBox.Size = new System.Drawing.Size(150, 264);
            this.syncgroupsListBox.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(191, 138);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(191, 167);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 4;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // ProfileGroupZyncEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ProfileGroupZyncEditor";
            this.Size = new System.Drawing.Size(456, 382);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer

        /// <summary>
        /// A group's identity is its dn alone: Equals and GetHashCode ignore the display name, so
        /// two rows with the same dn count as one entry. Groups built by ToProfileGroup always have
        /// a non-null dn, because NULL becomes an empty string.
        /// </summary>
        public class ProfileGroup:IComparable<ProfileGroup>
        {
            public readonly string dn;
            public readonly string displayname;

            public ProfileGroup(string dn, string displayname)
            {
                this.dn = dn;
                this.displayname = displayname;
            }
            public override bool Equals(object obj)
            {
                return obj is ProfileGroup && this.dn.Equals((obj as ProfileGroup).dn);
            }
            public override int GetHashCode()
            {
                return this.dn.GetHashCode();
            }
            public override string ToString()
            {
                return displayname;
            }

            #region IComparable<ProfileGroup> Member

            /// <summary>
            /// Orders groups by display name. Because this is an explicit interface implementation,
            /// the ordering is reachable only through IComparable&lt;ProfileGroup&gt;.
            /// </summary>
            int IComparable<ProfileGroup>.CompareTo(ProfileGroup other)
            {
                return this.displayname.CompareTo(other.displayname);
            }

            #endregion
        }
    }

    public class ProfileGroupZyncEditorForm : MdiForm
    {
        /// <summary>
        /// The connection is used for both loading and saving; each operation checks IsOpen first
        /// and shows a message instead of querying when the connection is closed.
        /// </summary>
        private MsSqlHandler sqlhandler = null;
        /// <summary>
        /// Supplies ProfileId for every statement, and receives the include flag when the user
        /// saves.
        /// </summary>
        private Profile profile = null;

        private System.ComponentModel.IContainer components;
        private ProfileGroupZyncEditor profileGroupZyncEditor1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;

        #region Form

        /// <summary>
        /// The name and include flag are copied into the control here, while the two group lists
        /// stay empty until the Load event runs LoadAll.
        /// </summary>
        public ProfileGroupZyncEditorForm(MsSqlHandler sqlhandler, Profile profile)
        {
            this.sqlhandler = sqlhandler;
            this.profile = profile;
            this.InitializeComponent();

            this.profileGroupZyncEditor1.ProfileName = profile.ProfileDesc.Value;
            this.profileGroupZyncEditor1.IncludeGroups = profile.IncludeSyncGroups;
        }

        #region EventHandlers

        /// <summary>
        /// Any exception while querying is reported in a message box, and any list not yet assigned
        /// keeps its previous contents. Both queries go through ToProfileGroup, so their column
        /// order has to match it.
        /// </summary>
        private void LoadAll()
        {
            if (this.sqlhandler.IsOpen)
            {
                try
                {
                    //get user groups
                    Statement selectAllGroups = SelectAllProfileGroupsFromUsr();
                    this.profileGroupZyncEditor1.AllGroups = this.sqlhandler.Request<ProfileGroupZyncEditor.ProfileGroup>(
                                                                                                                        selectAllGroups,
                                                                                                                        new DataParser<ProfileGroupZyncEditor.ProfileGroup>(ToProfileGroup)
                                                                                                                        );
                    //get profile referenced groups
                    Statement selectProfileGroups = SelectAllProfileGroupsFromMap();
                    this.profileGroupZyncEditor1.SyncGroups = this.sqlhandler.Request<ProfileGroupZyncEditor.ProfileGroup>(
                                                                                                                            selectProfileGroups,
                                                                                                                            new DataParser<ProfileGroupZyncEditor.ProfileGroup>(ToProfileGroup)
                                                                                                                            );
                }
                catch (Exception ex)
                {
                    MdiMessageBox.Show("Can not load groups, " + ex.Message);
                }
            }
            else { MdiMessageBox.Show("Can not load groups, no Sql connection"); }
        }

        /// <summary>
        /// The whole replacement travels in one Statement, so the delete, inserts and update are
        /// sent together rather than row by row.
        /// </summary>
        private void SaveGroups()
        {
            if (this.sqlhandler.IsOpen)
            {
                try
                {
                    Statement updateGroups = DeleteInsertInMap(this.profileGroupZyncEditor1.SyncGroups, this.profileGroupZyncEditor1.IncludeGroups);
                    this.sqlhandler.Request(updateGroups);
                }
                catch (Exception ex)
                {
                    MdiMessageBox.Show("Can not save groups, " + ex.Message);
                }
            }
            else { MdiMessageBox.Show("Can not save groups, no Sql connection"); }
        }
        #endregion EventHandlers

        /// <summary>
        /// Example: profile 7, dns "a" and "b'c", include 1 produces DELETE … WHERE profile_id = 7;
        /// INSERT … (7, N'a'); INSERT … (7, N'b''c'); UPDATE zydesk_profile SET group_sync_method =
        /// 1 WHERE profile_id = 7. An empty selection yields only the DELETE and the UPDATE, which
        /// clears the mapping.
        /// </summary>
        private Statement DeleteInsertInMap(IEnumerable<ProfileGroupZyncEditor.ProfileGroup> granted, int include)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(String.Format("DELETE FROM zydesk_profile_sync_group_map WHERE profile_id = {0};", profile.ProfileId));
            foreach (ProfileGroupZyncEditor.ProfileGroup g in granted)
            {
                // A null dn is written as an empty string, and each single quote is doubled so the
                // value stays inside the N'…' literal.
                sql.AppendLine(String.Format("INSERT INTO zydesk_profile_sync_group_map (profile_id, dn) VALUES ({0}, N'{1}');", profile.ProfileId, (g.dn ?? String.Empty).Replace("'", "''")));
            }
            sql.AppendLine(String.Format("UPDATE zydesk_profile SET group_sync_method = {0} WHERE profile_id = {1}", include, profile.ProfileId));
            return new Statement(sql.ToString());
        }

        private Statement SelectAllProfileGroupsFromUsr()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT u.display_name, u.dn");
            // The enum's ToString yields the member name, so the filter compares usr_type_name
            // with the text "group".
            sql.AppendFormat("FROM usr_workset u WHERE usr_type_name = '{0}'", UsrTypeName.group.ToString());
            return new Statement(sql.ToString());
        }

        private Statement SelectAllProfileGroupsFromMap()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT u.display_name, u.dn");
            sql.AppendLine("FROM usr_workset u");
            sql.AppendLine("INNER JOIN zydesk_profile_sync_group_map m ON u.dn = m.dn");
            // ProfileId is appended directly into the SQL text rather than sent as a parameter.
            sql.AppendLine("WHERE m.profile_id = " + this.profile.ProfileId);
            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Column 0 must be the display name and column 1 the dn, matching the SELECT order in both
        /// queries. A NULL in either column becomes an empty string instead of throwing from
        /// GetString.
        /// </summary>
        private ProfileGroupZyncEditor.ProfileGroup ToProfileGroup(System.Data.Common.DbDataReader reader)
        {
            String displayname = "";
            String dn = "";

            if (!(reader.GetValue(0) is DBNull)) { displayname = reader.GetString(0); }
            if (!(reader.GetValue(1) is DBNull)) { dn = reader.GetString(1); }

            return new ProfileGroupZyncEditor.ProfileGroup(dn, displayname);
        }

        #endregion Form

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileGroupZyncEditorForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.profileGroupZyncEditor1 = new ProfileGroupZyncEditor();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(378, 415);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(297, 415);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 15;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // profileGroupZyncEditor1
            // 
            this.profileGroupZyncEditor1.IncludeGroups = 1;
            this.profileGroupZyncEditor1.Location = new System.Drawing.Point(8, 26);
            this.profileGroupZyncEditor1.Name = "profileGroupZyncEditor1";
            this.profileGroupZyncEditor1.ProfileName = "label1";
            this.profileGroupZyncEditor1.Size = new System.Drawing.Size(456, 382);
            this.profileGroupZyncEditor1.TabIndex = 13;
            // 
            // ProfileGroupZyncEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(469, 449);
            this.Controls.Add(this.profileGroupZyncEditor1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.DesignablesSizes = new int[0];
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProfileGroupZyncEditorForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile Group Sync Editor";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.Load += new System.EventHandler(this.ProfileGroupZyncEditorForm_Load);
            this.Controls.SetChildIndex(this.saveButton, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.profileGroupZyncEditor1, 0);
            this.ResumeLayout(false);

        }

        #endregion Designer
        /// <summary>
        /// Loading happens on Load rather than in the constructor, so the lists are filled only
        /// when the form is actually shown.
        /// </summary>
        private void ProfileGroupZyncEditorForm_Load(object sender, EventArgs e)
        {
            this.LoadAll();
        }
        /// <summary>
        /// The flag is written to the profile object before SaveGroups runs, so the in-memory
        /// profile changes even if the database write fails. The form closes in every case, after
        /// any error message has been dismissed.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            this.profile.IncludeSyncGroups = this.profileGroupZyncEditor1.IncludeGroups;
            this.SaveGroups();
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
