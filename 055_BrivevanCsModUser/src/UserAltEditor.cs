/*
 * Lets the user edit a UserAlt record: free info text, keywords one per line, an optional
 * alternative contact chosen from a combo box, and a read-only description. AltUsers must be
 * filled before UserAlt is set, because the setter selects the matching contact by searching the
 * items already in the combo box. Reading UserAlt builds a new record from the controls, keeping
 * the DN, imported keywords and UsrInfo of the record last assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Used for modifying alternative Contacts
    /// </summary>
    public partial class UserAltEditor : UserControl
    {
        #region Begin - converting resources
        /// <summary>
        /// These set-only properties replace the captions of the group boxes and radio buttons.
        /// </summary>
        public string AltContact
        {
            set { this.groupBox1.Text = value; }
        }
        public string UseSelected
        {
            set { this.radioButton2.Text = value; }
        }
        public string NotSet
        {
            set { this.radioButton1.Text = value; }
        }
        public string Info
        {
            set { this.groupBox2.Text = value; }
        }
        public string Keywords
        {
            set { this.keywordGroupBox.Text = value; }
        }
        #endregion

        /// <summary>
        /// Holds the last assigned record, whose fields that the controls don't edit are copied
        /// into the record read back.
        /// </summary>
        UserAlt useralt = UserAlt.Empty;

        public IEnumerable<User> AltUsers
        {
            set
            {
                this.altusrComboBox.Items.Clear();
                foreach (User user in value)
                {
                    this.altusrComboBox.Items.Add(user);
                }
            }
        }

        public UserAlt UserAlt
        {
            get 
            {
                string useraltDn = string.Empty;
                // The alternative contact DN is kept only when "use selected" is checked and an
                // item is chosen; otherwise it stays empty.
                if (this.altusrComboBox.SelectedIndex > -1 && this.radioButton2.Checked)
                {
                    User cmb_alt = this.altusrComboBox.SelectedItem as User;
                    if (cmb_alt != null)
                    {
                        useraltDn = cmb_alt.Dn;
                    }
                }

                string tmp_keywords = this.keywordTextBox.Text.Trim();
                // Non-empty keywords are trimmed and then prefixed with a line break, so two
                // keyword lines come back as three lines, the first of them empty.
                if (!string.IsNullOrEmpty(tmp_keywords))
                    tmp_keywords = System.Environment.NewLine + tmp_keywords;

                return new UserAlt(useralt.Dn, this.textTextBox.Text, tmp_keywords, useraltDn, this.adkeywordstextBox.Text, this.useralt.ImportedKeywords,this.useralt.UsrInfo);
            }
            set 
            {
                useralt = value;

                this.textTextBox.Text = useralt.Text;

                this.keywordTextBox.Text = useralt.Keywords.Trim();

                // Clearing the selection first leaves nothing selected when no item matches; if
                // several items share the DN, the last match wins.
                this.altusrComboBox.SelectedIndex = -1;
                foreach (object item in this.altusrComboBox.Items)
                {
                    User user = item as User;
                    if (user != null && user.Dn.Equals(value.ADn))
                    {
                        this.altusrComboBox.SelectedItem = item;
                    }
                }

                this.adkeywordstextBox.Text = this.useralt.UsrDescription;

                // An empty ADn checks "Not set", and the CheckedChanged handlers then disable or
                // enable the combo box.
                this.radioButton1.Checked = value.ADn.Equals(string.Empty);
                this.radioButton2.Checked = !value.ADn.Equals(string.Empty);
            }
        }

        public UserAltEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both radio handlers set the same state, so the combo box follows "use selected"
        /// whichever button fires.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.altusrComboBox.Enabled = this.radioButton2.Checked;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.altusrComboBox.Enabled = this.radioButton2.Checked;
        }

    }
}
