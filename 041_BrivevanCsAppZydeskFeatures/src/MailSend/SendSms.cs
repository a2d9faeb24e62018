using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// SMS editor behind IMessageTransmitter: the mobile numbers to send to (comma separated), the
    /// text, and whether it goes out in the company's name or the own one. It has no templates; a
    /// shared contact card is appended to the text.
    /// </summary>
    public class SendSms : IMessageTransmitter
    {
        private readonly LanguageConfig langconf;
        private readonly ZUserColumn userColumn;
        private readonly ContactCardControl ccc;
        private readonly SmsControl control;
        private ContactCardEventArgs contactInfo;

        public event EventHandler Send;

        public event TemplatesShownChangedHandler TemplatesShown;

        public SendSms(LanguageConfig langconf, ZUserColumn userColumn, Mod.User.User user, ContactCardControl ccc)
        {
            this.langconf = langconf;
            this.userColumn = userColumn;
            this.ccc = ccc;
            control = new SmsControl(langconf);
            // Sending in the own name needs an own mobile number to send from.
            control.CanSendAsMe = user != null && !string.IsNullOrEmpty(user.MobilePhonenumber);
        }

        public string ControlName
        {
            get { return langconf.EntryString(LanguageIdentifiers.sms_send_control_name); }
        }

        public Control Control
        {
            get { return control; }
        }

        public string Subject { get; set; }

        public string Message
        {
            get { return Ui(() => control.MessageBox.Text); }
            set { Ui(() => control.MessageBox.Text = value); }
        }

        public string To
        {
            get { return Ui(() => control.ToBox.Text); }
            set { Ui(() => control.ToBox.Text = value); }
        }

        public string CC { get; set; }

        public SmsSendAs SendAs
        {
            get { return Ui(() => control.SendAsMe.Checked ? SmsSendAs.Me : SmsSendAs.Company); }
        }

        public Color TemplatesColor { set { } }

        /// <summary>
        /// Addresses the message to the mobile numbers of the selected colleagues.
        /// </summary>
        public void Reset()
        {
            Clear();
            List<string> numbers = new List<string>();
            foreach (Mod.User.User user in userColumn.Selected)
            {
                if (user != null && !string.IsNullOrEmpty(user.MobilePhonenumber))
                    numbers.Add(user.MobilePhonenumber);
            }
            To = string.Join(",", numbers);
        }

        public void SetTo(Mod.User.User user)
        {
            To = user.MobilePhonenumber;
        }

        public void Clear()
        {
            To = string.Empty;
            Message = string.Empty;
            Subject = string.Empty;
            contactInfo = null;
        }

        /// <summary>
        /// Needs a number and a text; otherwise the user is told what is missing.
        /// </summary>
        bool IMessageTransmitter.Send()
        {
            if (To.Trim().Length > 0 && Message.Trim().Length > 0)
            {
                if (Send != null)
                    Send(this, EventArgs.Empty);
                return true;
            }
            StringBuilder sb = new StringBuilder(langconf.EntryString(LanguageIdentifiers.mailform_error_message_is_incomplete) + ":\n");
            if (To.Trim().Length == 0)
                sb.AppendLine(langconf.EntryString(LanguageIdentifiers.mailform_error_to_needs_to_be_filled_in));
            if (Message.Trim().Length == 0)
                sb.AppendLine(langconf.EntryString(LanguageIdentifiers.phonemessage_label_message));
            MdiMessageBox.Show(sb.ToString(), langconf.EntryString(LanguageIdentifiers.error));
            return false;
        }

        public void InitShowTemplates() { }

        public void InitHideTemplates() { }

        public void ShowTemplates(string name, string company, string phone, string mobile, string email, string title, string info, string custID, string custInfo, string priority, string ownName, string ownCompany, string ownDepartment, string ownEmail) { }

        public void HideTemplates() { }

        public void SelectText()
        {
            Ui(() => control.MessageBox.Focus());
        }

        public ContactCardEventArgs ContactInfo
        {
            get { return contactInfo; }
            set
            {
                contactInfo = value;
                if (value != null)
                    Message = string.IsNullOrEmpty(Message) ? value.Body : Message + Environment.NewLine + value.Body;
            }
        }

        private T Ui<T>(Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }

        private void Ui(Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// The editor: recipients, text and the sender choice.
        /// </summary>
        private class SmsControl : UserControl
        {
            public readonly TextBox ToBox = new TextBox { Dock = DockStyle.Top };
            public readonly TextBox MessageBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            public readonly RadioButton SendAsCompany = new RadioButton { AutoSize = true, Checked = true };
            public readonly RadioButton SendAsMe = new RadioButton { AutoSize = true };

            public SmsControl(LanguageConfig langconf)
            {
                Label toLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Text = langconf.EntryString(LanguageIdentifiers.phonemessage_label_to) + "*" };
                Label messageLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Text = langconf.EntryString(LanguageIdentifiers.phonemessage_label_message) + "*" };
                FlowLayoutPanel sendAs = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
                sendAs.Controls.Add(new Label { AutoSize = true, Text = langconf.EntryString(LanguageIdentifiers.sms_send_as) });
                SendAsCompany.Text = langconf.EntryString(LanguageIdentifiers.sms_send_as_company);
                SendAsMe.Text = langconf.EntryString(LanguageIdentifiers.sms_send_as_me);
                sendAs.Controls.Add(SendAsCompany);
                sendAs.Controls.Add(SendAsMe);
                Controls.Add(MessageBox);
                Controls.Add(messageLabel);
                Controls.Add(ToBox);
                Controls.Add(toLabel);
                Controls.Add(sendAs);
            }

            public bool CanSendAsMe
            {
                set { SendAsMe.Enabled = value; }
            }
        }
    }
}
