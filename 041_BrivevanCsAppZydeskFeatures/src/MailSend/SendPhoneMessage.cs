using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// Phone message editor behind IMessageTransmitter: who called, from which company and
    /// number, the reasons ticked, a subject and a text, for one colleague picked from the
    /// directory.
    /// </summary>
    public class SendPhoneMessage : IMessageTransmitter
    {
        private readonly LanguageConfig langconf;
        private readonly ZUserColumn userColumn;
        private readonly UserBaseProvider userBaseProvider;
        private readonly SendPhoneMessageControl control = new SendPhoneMessageControl();
        private ContactCardEventArgs contactInfo;

        public event EventHandler Send;

        public event TemplatesShownChangedHandler TemplatesShown;

        public SendPhoneMessage(LanguageConfig langconf, ZUserColumn userColumn, UserBaseProvider userBaseProvider)
        {
            this.langconf = langconf;
            this.userColumn = userColumn;
            this.userBaseProvider = userBaseProvider;
            control.ToLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_sendto);
            control.SubjectLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_subject);
            control.MessageLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_message);
            control.CallerNameLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonecaller);
            control.CallerCompanyLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_of);
            control.CallerPhoneLabel = langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonenumber);
            control.CallerInformationText = langconf.EntryString(LanguageIdentifiers.phonemessage_groupbox_caller_information);
            control.MessageSubjectText = langconf.EntryString(LanguageIdentifiers.phonemessage_groupbox_message_subject);
            control.SubjectTelephonedText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_telephoned);
            control.SubjectCallMeText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleasecall);
            control.SubjectWillCallAgainText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_willcallagain);
            control.SubjectReturnedCallText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_returnedcall);
            control.SubjectWasInText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_wasin);
            control.SubjectWillReturnText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_willreturn);
            control.SubjectLeftPackageText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_leftpackage);
            control.SubjectSeeMeText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleaseseeme);
            control.SubjectUrgentText = langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_urgent);
        }

        public string ControlName
        {
            // The tab name reuses the phone caller label text.
            get { return langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonecaller); }
        }

        public Control Control
        {
            get { return control; }
        }

        /// <summary>
        /// The e-mail address of the colleague the message is for.
        /// </summary>
        public string SendTo
        {
            // This is empty rather than null when no colleague is selected, so Send's Trim check
            // can run.
            get { return control.SelectedTo ?? string.Empty; }
        }

        public string PhoneCaller
        {
            get { return control.CallerName; }
        }

        public string Of
        {
            get { return control.CallerCompany; }
        }

        public string PhoneNumber
        {
            get { return control.CallerPhone; }
        }

        public string Subject
        {
            get { return control.Subject; }
            set { control.Subject = value; }
        }

        public string Message
        {
            get { return control.Message; }
            set { control.Message = value; }
        }

        string IMessageTransmitter.To
        {
            get { return SendTo; }
            // Assignments are ignored. The recipient is chosen only through SetTo or Reset.
            set { }
        }

        public string CC { get; set; }

        /// <summary>
        /// Ignored, since this editor has no templates to colour.
        /// </summary>
        public Color TemplatesColor { set { } }

        /// <summary>
        /// The reasons ticked, in the order of the form.
        /// </summary>
        public IEnumerable<PhoneReason> ToReasons()
        {
            List<PhoneReason> reasons = new List<PhoneReason>();
            // Reasons are added in the same order the task's memo lists them.
            if (control.SubjectTelephoned) reasons.Add(PhoneReason.Telephoned);
            if (control.SubjectCallMe) reasons.Add(PhoneReason.PleaseCall);
            if (control.SubjectWillCallAgain) reasons.Add(PhoneReason.WillCallAgain);
            if (control.SubjectReturnedCall) reasons.Add(PhoneReason.ReturnedCall);
            if (control.SubjectWasIn) reasons.Add(PhoneReason.WasIn);
            if (control.SubjectWillReturn) reasons.Add(PhoneReason.WillReturn);
            if (control.SubjectLeftPackage) reasons.Add(PhoneReason.LeftPackage);
            if (control.SubjectSeeMe) reasons.Add(PhoneReason.PleaseSeeMe);
            if (control.SubjectUrgent) reasons.Add(PhoneReason.Urgent);
            return reasons;
        }

        /// <summary>
        /// Lists the colleagues with an e-mail address and picks the one selected last.
        /// </summary>
        public void Reset()
        {
            // Clear runs first so the previous caller, subject and contact card are gone before
            // the list is refilled.
            Clear();
            control.ToCollection = userBaseProvider.Users;
            Mod.User.User user = userColumn.LastSelected;
            // With no last-selected user, no recipient is picked and SendTo stays empty until the
            // user chooses one.
            if (user != null)
                SetTo(user);
        }

        public void SetTo(Mod.User.User user)
        {
            control.SetSelected(userBaseProvider.GetUserBaseFromDn(user.Dn));
        }

        public void Clear()
        {
            control.Clear();
            // Clearing restores the default subject instead of leaving it blank.
            Subject = langconf.EntryString(LanguageIdentifiers.phonemessage_defaultsubject);
            contactInfo = null;
        }

        bool IMessageTransmitter.Send()
        {
            // Both the recipient and the caller are required, and whitespace only counts as empty.
            // Failing this shows a message and returns false without raising Send.
            if (SendTo.Trim().Length == 0 || PhoneCaller.Trim().Length == 0)
            {
                MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.phonemessage_alert_fill_in_asterisk_fields), langconf.EntryString(LanguageIdentifiers.error));
                return false;
            }
            // Returning true means the input passed the checks and Send was raised. It does not
            // mean the message went out.
            if (Send != null)
                Send(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Template calls do nothing here because the phone editor has no templates.
        /// </summary>
        public void InitShowTemplates() { }

        public void InitHideTemplates() { }

        public void ShowTemplates(string name, string company, string phone, string mobile, string email, string title, string info, string custID, string custInfo, string priority, string ownName, string ownCompany, string ownDepartment, string ownEmail)
        {
            // Only the contact's name, company and phone fill the caller fields. The other values
            // are ignored.
            control.CallerName = name;
            control.CallerCompany = company;
            control.CallerPhone = phone;
        }

        public void HideTemplates() { }

        public void SelectText()
        {
            control.Focus();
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
    }
}
