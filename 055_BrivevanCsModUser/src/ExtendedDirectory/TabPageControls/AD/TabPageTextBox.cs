/*
 * Labeled text box with a checkbox that marks the value as overridden; the text box turns pink
 * while the box is ticked. Create fills in the value, records orgText and dbDefault, and forwards
 * text and checkbox changes to the caller. Typing, focusing, Backspace on empty text and returning
 * to orgText tick or untick the box. Setting Checked raises CheckedChanged again, so the handlers
 * run nested, and editing, setdefault and intextbox_gotfocus carry state between them.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls.AD
{
    using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class TabPageTextBox : BaseTabPageTexbox
    {

        private CheckBox enabledCheckBox;
        private bool intextbox_gotfocus;
        private bool editing;
        private bool setdefault;

        public static TabPageTextBox Create(string label, string value, EventHandler valuechangedhandler, EventHandler enabledchangedhandler, EditUserFieldData editUserData, bool isOverride)
        {
            var ctl = new TabPageTextBox(label);
            ctl.TextBox.Text = value;
            ctl.Enabled = editUserData.Editable;
            // dbDefault marks a non-override field that already has a value, and
            // CheckBox_CheckedChanged then refuses a direct tick unless typing started it.
            ctl.dbDefault = (isOverride == false) && ctl.TextBox.TextLength > 0;
            ctl.orgText = ctl.TextBox.Text;

            // Caller handlers are attached after the initial text is set, so they do not fire for
            // the starting value.
            ctl.TextBox.TextChanged += (sr, ev) => valuechangedhandler(sr, ev);

            ctl.CheckBox.CheckedChanged += (sr, ev) => enabledchangedhandler(sr, ev);

            // The box starts unticked, so this paints the text box white.
            ctl.UpdateTextBoxFromCheckBox();


            return ctl;
        }

        protected CheckBox CheckBox { get { return enabledCheckBox; } }

        public bool IsEnabled
        {
            get { return CheckBox.Checked; }
            // Setting true goes through CheckBox_CheckedChanged and can be reverted there, for
            // example when the text is empty.
            set
            {
                if (CheckBox.Checked != value)
                    CheckBox.Checked = value;
            }
        }

        public TabPageTextBox(string label) : base(label)
        {
            InitializeComponent();

            CheckBox.CheckedChanged += CheckBox_CheckedChanged;
            TextBox.KeyDown += TextBox_KeyDown;
            TextBox.TextChanged += TextBox_TextChanged;
            TextBox.GotFocus += TextBox_GotFocus;
        }

        private void InitializeComponent()
        {
            enabledCheckBox = new CheckBox();
            SuspendLayout();
            // 
            // enabledCheckBox
            // 
            enabledCheckBox.AutoSize = true;
            enabledCheckBox.Location = new System.Drawing.Point(141, 7);
            enabledCheckBox.Name = "enabledCheckBox";
            enabledCheckBox.Size = new System.Drawing.Size(15, 14);
            enabledCheckBox.TabIndex = 2;
            enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // TabPageTextBox
            // 
            Controls.Add(enabledCheckBox);
            Name = "TabPageTextBox";
            Controls.SetChildIndex(enabledCheckBox, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        public bool dbDefault { get; set; }
        public string orgText { get; set; }

        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            // Focusing the text box ticks the box and puts the caret at the end; the flag keeps
            // this handler from nesting while that tick is processed.
            if (!intextbox_gotfocus)
            {
                intextbox_gotfocus = true;
                if (!CheckBox.Checked) CheckBox.Checked = true;
                TextBox.Select(TextBox.TextLength, 0);
                intextbox_gotfocus = false;
            }
        }
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Once the text has been emptied, Backspace unticks the box.
            if (setdefault && (e.KeyCode == Keys.Back))
                CheckBox.Checked = false;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            setdefault = TextBox.Text.Length == 0;

            // editing is set before ticking so that CheckBox_CheckedChanged keeps the tick on a
            // dbDefault field.
            if (!CheckBox.Checked && !setdefault && TextBox.Focused)
            {
                editing = true;
                CheckBox.Checked = true;
            }

            // Example with orgText "a": typing "b" ticks the box, and deleting it restores "a", so
            // HasChanged unticks the box again.
            HasChanged();
        }
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox.Checked)
            {
                // Example: clicking the box on a dbDefault field "Main" while editing is false
                // sets Checked back to false, which re-enters this handler, clears editing and
                // paints the box white.
                if ((TextBox.TextLength == 0) || (dbDefault && !editing))
                    CheckBox.Checked = false;

                TextBox.Select();
            }
            else
                editing = false;

            UpdateTextBoxFromCheckBox();
        }

        private void UpdateTextBoxFromCheckBox()
        {
            if (CheckBox.Checked)
                TextBox.BackColor = Color.LightPink;
            else
                TextBox.BackColor = Color.White;
        }

        private bool HasChanged()
        {
            var b_changed = orgText != TextBox.Text;
            if (!b_changed) CheckBox.Checked = false;
            return b_changed;
        }

    }
}
