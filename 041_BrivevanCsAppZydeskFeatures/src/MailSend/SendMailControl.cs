/*
 * A WinForms editor control that raises events for its host instead of acting on its own: link
 * clicks to add a contact, attachment removal, text changes, template visibility changes with a
 * height difference, and subject choices. Its label texts are set from outside through write-only
 * properties. Two flags, settingSubjects and settingChecked, mark changes the control makes
 * itself, so its own handlers do not treat them as user actions. The subject text box holds the
 * value that counts; the combo box only copies a choice into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// The e-mail editor: To, Cc and Subject fields (with a choice of template subjects when the
    /// templates give several), the message templates that can be shown or hidden, the contact
    /// card attachment and the message text.
    /// </summary>
    public class SendMailControl : UserControl
    {
        /// <summary>
        /// Receives the chosen index in the subject list.
        /// </summary>
        public delegate void ComboboxIndexChangedHandler(int index);

        public event EventHandler AddContactClicked;
        public event EventHandler RemoveAttachmentClicked;
        public event EventHandler MessageChanged;
        /// <summary>
        /// Raised with the height change first, positive when the templates are shown and negative
        /// when hidden, then the new state.
        /// </summary>
        public event TemplatesShownChangedHandler TemplatesShownChanged;
        public event ComboboxIndexChangedHandler ComboboxIndexChanged;

        private readonly TemplatesControl templatesControl;
        private readonly Label toLabel = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly Label ccLabel = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly Label subjectLabel = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly Label messageLabel = new Label { AutoSize = true };
        private readonly CheckBox templateCheckBox = new CheckBox { AutoSize = true };
        private readonly TextBox toTextBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox ccTextBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox subjectTextBox = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Hidden until ShowSubjectComboBox turns it on. As a drop-down list, it allows only listed
        /// subjects to be chosen.
        /// </summary>
        private readonly ComboBox subjectComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Visible = false };
        private readonly LinkLabel contactInfoLink = new LinkLabel { AutoSize = true };
        private readonly Label attachmentLabel = new Label { AutoSize = true, Visible = false };
        /// <summary>
        /// The label and this button show only while a contact card is attached, and the link shows
        /// only while none is.
        /// </summary>
        private readonly Button removeAttachmentButton = new Button { Text = "X", AutoSize = true, Visible = false };
        private readonly TextBox messageTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Dock = DockStyle.Fill };
        /// <summary>
        /// Set while SetSubjectList rebuilds the list, so the index changes it causes neither
        /// overwrite Subject nor raise ComboboxIndexChanged.
        /// </summary>
        private bool settingSubjects;

        public SendMailControl(LanguageConfig langconf)
        {
            templatesControl = new TemplatesControl(langconf) { Dock = DockStyle.Top, Visible = false };

            // There are three columns: labels sized to their text, then 60 % and 40 % of the
            // remaining width. To and Cc span both wide columns, while the subject row puts the
            // text box and the combo box side by side.
            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            fields.Controls.Add(toLabel, 0, 0);
            fields.Controls.Add(toTextBox, 1, 0);
            fields.SetColumnSpan(toTextBox, 2);
            fields.Controls.Add(ccLabel, 0, 1);
            fields.Controls.Add(ccTextBox, 1, 1);
            fields.SetColumnSpan(ccTextBox, 2);
            fields.Controls.Add(subjectLabel, 0, 2);
            fields.Controls.Add(subjectTextBox, 1, 2);
            fields.Controls.Add(subjectComboBox, 2, 2);

            FlowLayoutPanel extras = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            extras.Controls.Add(templateCheckBox);
            extras.Controls.Add(contactInfoLink);
            extras.Controls.Add(attachmentLabel);
            extras.Controls.Add(removeAttachmentButton);
            extras.Controls.Add(messageLabel);

            // Docked controls are laid out from the last added, so the message fills what is left.
            Controls.Add(messageTextBox);
            // Stacked from the top, the result is the fields, then the templates, then the extras,
            // and the message text box fills what is left.
            Controls.Add(extras);
            Controls.Add(templatesControl);
            Controls.Add(fields);

            // The flag stops SetChecked's own change of the box from calling SetShowTemplates
            // again, so only a user click gets through.
            templateCheckBox.CheckedChanged += (s, e) => { if (!settingChecked) SetShowTemplates(templateCheckBox.Checked); };
            contactInfoLink.LinkClicked += (s, e) => Raise(AddContactClicked);
            removeAttachmentButton.Click += (s, e) => Raise(RemoveAttachmentClicked);
            messageTextBox.TextChanged += (s, e) => Raise(MessageChanged);
            subjectComboBox.SelectedIndexChanged += subjectComboBox_SelectedIndexChanged;
        }

        public TemplatesControl TemplatesControl
        {
            get { return templatesControl; }
        }

        public string ToLabel { set { toLabel.Text = value; } }
        public string CcLabel { set { ccLabel.Text = value; } }
        public string SubjectLabel { set { subjectLabel.Text = value; } }
        public string MessageLabel { set { messageLabel.Text = value; } }
        public string TemplateLabel { set { templateCheckBox.Text = value; } }

        public string To { get { return toTextBox.Text; } set { toTextBox.Text = value; } }
        public string Cc { get { return ccTextBox.Text; } set { ccTextBox.Text = value; } }
        public string Subject { get { return subjectTextBox.Text; } set { subjectTextBox.Text = value; } }
        public string Message { get { return messageTextBox.Text; } set { messageTextBox.Text = value; } }

        /// <summary>
        /// The text of the link that opens the contact card window.
        /// </summary>
        public string ContactInfo { set { contactInfoLink.Text = value; } }

        public Color TemplatesColor { set { templatesControl.BackColor = value; } }

        public bool MessageBoxHasFocus()
        {
            return messageTextBox.Focused;
        }

        /// <summary>
        /// Focuses the subject and selects its text, so typing replaces it.
        /// </summary>
        public void SelectSubject()
        {
            subjectTextBox.Focus();
            subjectTextBox.SelectAll();
        }

        /// <summary>
        /// The template subjects to choose from; the choice is kept where the list still has it.
        /// </summary>
        public void SetSubjectList(List<string> subjects)
        {
            settingSubjects = true;
            try
            {
                // The old index is read before Clear resets it to -1. With an old index of 2 and a
                // new list of two subjects, the choice falls back to 0. An empty list leaves
                // nothing selected.
                int selected = subjectComboBox.SelectedIndex;
                subjectComboBox.Items.Clear();
                subjectComboBox.Items.AddRange(subjects.ToArray());
                if (subjects.Count > 0)
                    subjectComboBox.SelectedIndex = selected >= 0 && selected < subjects.Count ? selected : 0;
            }
            finally
            {
                // Reset in finally, so a failure while filling the list does not leave the combo
                // box handler ignoring user choices.
                settingSubjects = false;
            }
        }

        public void ShowSubjectComboBox(bool show)
        {
            subjectComboBox.Visible = show;
        }

        private void subjectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the rebuild in SetSubjectList and a cleared selection. A user choice copies
            // the item into the subject text box and reports its index.
            if (settingSubjects || subjectComboBox.SelectedIndex < 0)
                return;
            Subject = (string)subjectComboBox.SelectedItem;
            if (ComboboxIndexChanged != null)
                ComboboxIndexChanged(subjectComboBox.SelectedIndex);
        }

        public void SetAttachment(string name)
        {
            attachmentLabel.Text = name;
        }

        /// <summary>
        /// Shows either the link to add a card or the attachment with its remove button, never
        /// both.
        /// </summary>
        public void ToggleContactCardAttacment(bool attached)
        {
            attachmentLabel.Visible = attached;
            removeAttachmentButton.Visible = attached;
            contactInfoLink.Visible = !attached;
        }

        public void InitShowTemplates()
        {
            InitShowTemplates(true);
        }

        /// <summary>
        /// Sets whether the templates show without reporting a change.
        /// </summary>
        public void InitShowTemplates(bool show)
        {
            // Unlike SetShowTemplates, this sets the visibility directly and raises no
            // TemplatesShownChanged, so no height change is reported for the starting state.
            templatesControl.Visible = show;
            SetChecked(show);
        }

        /// <summary>
        /// Shows or hides the templates and reports the change with the height it adds or takes.
        /// </summary>
        public void SetShowTemplates(bool show)
        {
            // The box is brought in line first, even when the visibility does not change.
            SetChecked(show);
            if (templatesControl.Visible == show)
                return;
            templatesControl.Visible = show;
            // Example: hiding templates that are 120 pixels high reports -120 and false, and
            // showing them again reports 120 and true.
            if (TemplatesShownChanged != null)
                TemplatesShownChanged(show ? templatesControl.Height : -templatesControl.Height, show);
        }

        /// <summary>
        /// Set only while SetChecked changes the box. The CheckedChanged handler in the constructor
        /// reads it.
        /// </summary>
        private bool settingChecked;

        private void SetChecked(bool show)
        {
            // When the box already matches, nothing changes, so no event can fire.
            if (templateCheckBox.Checked == show)
                return;
            settingChecked = true;
            try
            {
                templateCheckBox.Checked = show;
            }
            finally
            {
                settingChecked = false;
            }
        }

        /// <summary>
        /// Raises the event with this control as sender and no data, and does nothing when there
        /// are no subscribers.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
