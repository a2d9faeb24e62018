/*
 * Edits a user's note and alternative contact, stored in EditUserData.Fields under "note" and
 * "alternative_id". The constructor loads the note and picks the radio button from whether
 * alternative_id is empty. It then fills the combo with sorted User-type entries from the provider
 * and preselects the one whose Dn matches. After that, note edits write the trimmed text back, and
 * radio or combo changes go through SetAltUsr, which writes an empty string or the selected Dn.
 * The parameterless constructor only builds the layout and leaves userdata and userbaseprovider
 * null.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using Brivevan.Cs.Lib.Data;
    using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
    using Brivevan.Cs.Lib.Net.Mail;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class UserAlternative : UserControl
    {
        /// <summary>
        /// Serves both as the log tag and as the control's Name.
        /// </summary>
        private const string logId = "UserAlternative";
        private UserBaseProvider userbaseprovider;
        private EditUserData userdata;

        private IContainer components;
        private GroupBox groupBox2;
        private TextBox textTextBox;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox altusrComboBox;

        public UserAlternative() =>
            InitializeComponent();

        public UserAlternative(EditUserData userdata, UserBaseProvider userbaseprovider, ILang langconfig) : this()
        {
            Log.LogOkLowLevel(logId, "Constructor start");
            SuspendLayout();
            this.userdata = userdata;
            this.userbaseprovider = userbaseprovider;
            var ss = userdata.Fields["note"]?.CurrentValue;
            // Converts bare line feeds only when no carriage return is present, so "a\nb" becomes
            // "a\r\nb" and text that already has "\r\n" is not doubled to "\r\r\n".
            if ((ss != null) && !ss.Contains("\r")) ss = ss.Replace("\n", "\r\n");
            // Setting Text raises TextChanged, which immediately writes the trimmed note back into
            // the field.
            textTextBox.Text = ss;

            var b_setnotset = true;
            // When the key is missing, the control defaults to not set.
            if (userdata.Fields.ContainsKey("alternative_id")) b_setnotset = userdata.Fields["alternative_id"].CurrentValue.Equals(string.Empty);
            // Each assignment raises CheckedChanged and so calls SetAltUsr before the combo has
            // items. With SelectedIndex at -1, a checked "use selected" writes nothing yet.
            radioButton1.Checked = b_setnotset;    // notset
            radioButton2.Checked = !b_setnotset;   // useselected

            // The combo is filled after the radios are set, so preselecting the saved user raises
            // SelectedIndexChanged, and SetAltUsr rewrites the same Dn.
            UpdateUsersCombobox();

            radioButton1.Text = langconfig.NotSet;
            radioButton2.Text = langconfig.UseSelected;
            groupBox1.Text = langconfig.AltContact;
            groupBox2.Text = langconfig.Info;

            ResumeLayout();
            Log.LogOkLowLevel(logId, "Constructor done");
        }

        /// <summary>
        /// Items are replaced wholesale between BeginUpdate and EndUpdate. An empty selecteduser
        /// leaves the list with no selection after Clear.
        /// </summary>
        private void SetUsersCombobox(List<UserBase> presortedUsers, UserBase selecteduser)
        {
            altusrComboBox.BeginUpdate();
            altusrComboBox.Items.Clear();
            altusrComboBox.Items.AddRange(presortedUsers.ToArray());
            if (!selecteduser.IsEmpty) altusrComboBox.SelectedItem = selecteduser;
            altusrComboBox.EndUpdate();
        }

        private void UpdateUsersCombobox()
        {
            Log.LogOkLowLevel(logId, "UpdateUsersCombobox start");
            var all_users = userbaseprovider.Users;
            var users = new List<UserBase>();
            UserBase user = UserBase.Empty;
            var b_usrfound = false;
            // The value is null when the key is missing, so no entry can match.
            var altuser_dn = userdata.Fields.ContainsKey("alternative_id") ? userdata.Fields["alternative_id"].CurrentValue : null;
            foreach (var user_ in all_users)
            {
                // Only User-type entries are listed. If alternative_id points at another type,
                // nothing is preselected even though a Dn is stored.
                if (user_.UsrTypeName == UsrTypeName.User) 
                {
                    users.Add(user_);
                    // On duplicate Dn values, the first match in provider order wins.
                    if (!b_usrfound && (altuser_dn != null) && user_.Dn.Equals(altuser_dn))
                    {
                        user = user_;
                        b_usrfound = true;
                    }
                }
            }
            // The order comes from UserBase's own comparison, applied after the matching entry has
            // been found.
            users.Sort();
            SetUsersCombobox(users, user);
            Log.LogOkLowLevel(logId, "UpdateUsersCombobox done");
        }

        /// <summary>
        /// Leading and trailing spaces and blank lines are dropped from the stored note, while the
        /// text box keeps them.
        /// </summary>
        private void textTextBox_TextChanged(object sender, EventArgs e) =>
            userdata.Fields["note"].CurrentValue = textTextBox.Text.Trim();

        private void radioButton2_CheckedChanged(object sender, EventArgs e) =>
            SetAltUsr();

        private void radioButton1_CheckedChanged(object sender, EventArgs e) =>
            SetAltUsr();

        private void altusrComboBox_SelectedIndexChanged(object sender, EventArgs e) =>
            SetAltUsr();

        /// <summary>
        /// Radio 1 disables the combo and clears alternative_id. Otherwise the combo is enabled,
        /// and the Dn is written only when an item is selected; with no selection the stored value
        /// is left as it was.
        /// </summary>
        private void SetAltUsr()
        {
            // 1: notset
            // 2: useselected
            if (radioButton1.Checked)
            {
                altusrComboBox.Enabled = false;
                if (userdata.Fields.ContainsKey("alternative_id")) userdata.Fields["alternative_id"].CurrentValue = string.Empty;
            }
            else
            {
                altusrComboBox.Enabled = true;
                if ((altusrComboBox.SelectedIndex > -1) && radioButton2.Checked)
                    if ((altusrComboBox.SelectedItem is UserBase selecteditem) && userdata.Fields.ContainsKey("alternative_id"))
                        userdata.Fields["alternative_id"].CurrentValue = selecteditem.Dn;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox2 = new GroupBox();
            textTextBox = new TextBox();
            groupBox1 = new GroupBox();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            altusrComboBox = new ComboBox();

            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(textTextBox);
            groupBox2.ForeColor = System.Drawing.Color.Gray;
            groupBox2.Location = new System.Drawing.Point(15, 111);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(327, 217);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Info";
            // 
            // textTextBox
            // 
            textTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textTextBox.ForeColor = System.Drawing.Color.Black;
            textTextBox.Location = new System.Drawing.Point(7, 31);
            textTextBox.MaxLength = 512;
            textTextBox.Multiline = true;
            textTextBox.Name = "textTextBox";
            textTextBox.ScrollBars = ScrollBars.Vertical;
            textTextBox.Size = new System.Drawing.Size(314, 180);
            textTextBox.TabIndex = 5;
            textTextBox.TextChanged += new EventHandler(textTextBox_TextChanged);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(altusrComboBox);
            groupBox1.ForeColor = System.Drawing.Color.Gray;
            groupBox1.Location = new System.Drawing.Point(15, 14);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(327, 77);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Alternative Contact";
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.ForeColor = System.Drawing.Color.Black;
            radioButton2.Location = new System.Drawing.Point(7, 48);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(90, 17);
            radioButton2.TabIndex = 3;
            radioButton2.Text = "Use selected:";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.ForeColor = System.Drawing.Color.Black;
            radioButton1.Location = new System.Drawing.Point(7, 24);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(59, 17);
            radioButton1.TabIndex = 2;
            radioButton1.TabStop = true;
            radioButton1.Text = "Not set";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
            // 
            // altusrComboBox
            // 
            altusrComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            altusrComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            altusrComboBox.Enabled = false;
            altusrComboBox.ForeColor = System.Drawing.Color.Black;
            altusrComboBox.FormattingEnabled = true;
            altusrComboBox.Location = new System.Drawing.Point(160, 47);
            altusrComboBox.Name = "altusrComboBox";
            altusrComboBox.Size = new System.Drawing.Size(161, 21);
            altusrComboBox.TabIndex = 4;
            altusrComboBox.SelectedIndexChanged += new EventHandler(altusrComboBox_SelectedIndexChanged);

            // 
            // UserAlternative
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Name = logId;
            Size = new System.Drawing.Size(357, 339);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Supplies the localized captions. The constructor reads NotSet, UseSelected, AltContact
        /// and Info.
        /// </summary>
        public interface ILang
        {
            string Alternative { get; }
            string NotSet { get; }
            string UseSelected { get; }
            string AltContact { get; }
            string Info { get; }
        }
    }
}
