/*
 * A background task that sends one phone message through the active mail client. The constructor
 * copies the recipients, caller details and reasons and sets the task's progress and time
 * settings. RunTask later splits the recipients, then either fills the client's phone message form
 * or writes a memo whose body is built from language entries. A memo send that returns an error
 * status is turned into an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// Sends a phone message with the configured mail client: as the client's own phone message
    /// form where it has one, otherwise as a memo whose text names the caller, company, number
    /// and reasons. A failure is thrown, so the scheduler reports the task as failed.
    /// </summary>
    class PhoneMessageTask : BackgroundTask
    {
        private readonly string sendTo;
        private readonly string phoneCaller;
        private readonly string of;
        private readonly string phoneNumber;
        private readonly List<PhoneReason> reasons;
        private readonly string subject;
        private readonly string message;
        private readonly MailClient client;
        private readonly Language.Config.LanguageConfig langconf;

        /// <summary>
        /// The task's name is built from the whole recipients string, so two tasks for the same
        /// recipients string get the same name.
        /// </summary>
        public PhoneMessageTask(string sendTo, string phoneCaller, string of, string phoneNumber, IEnumerable<PhoneReason> reasons, string subject, string message, MailClient client, Language.Config.LanguageConfig langconf)
            : base("phonemessage_to_" + sendTo, langconf.EntryString(LanguageIdentifiers.phonemessage_sending_phonemessage))
        {
            this.sendTo = sendTo;
            this.phoneCaller = phoneCaller;
            this.of = of;
            this.phoneNumber = phoneNumber;
            // The reasons are copied into a list of the task's own, so a later change to the
            // caller's collection does not reach this task.
            this.reasons = new List<PhoneReason>(reasons);
            this.subject = subject;
            this.message = message;
            this.client = client;
            this.langconf = langconf;
            showprogress = true;
            sendwarning = true;
            timesestimate = 10000;
            maxtime = 60000;
        }

        public override void RunTask()
        {
            // The client is read when the task runs, not when it was created.
            IMailClient mail = client.Active;
            // Recipients may be separated by commas or semicolons, and empty pieces are dropped,
            // so "a;;b," gives two. Spaces around an entry are trimmed only in the memo branch.
            string[] to = sendTo.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The client's own form takes caller, company, number and reasons as separate fields.
            // The memo branch writes them into the body text instead.
            if (mail.CanCreatePhoneMessage)
            {
                IPhoneMessage phoneMessage = mail.CreatePhoneMessage(to);
                phoneMessage.PhoneCaller = phoneCaller;
                phoneMessage.CompanyName = of;
                phoneMessage.PhoneNumber = phoneNumber;
                phoneMessage.PhoneReasons = reasons;
                phoneMessage.Subject = subject;
                phoneMessage.Body = message;
                phoneMessage.Send();
            }
            else
            {
                List<IMailItem> recipients = new List<IMailItem>();
                foreach (string address in to)
                    recipients.Add(new MailItem(address.Trim(), UsrTypeName.SmtpDefault, address.Trim()));
                // SendMemo reports failure through its returned status rather than throwing. Any
                // status other than None becomes an InvalidOperationException whose message ends
                // with the status and whose inner exception is the status's exception.
                Error status = mail.SendMemo(recipients, subject, Body());
                if (status != Error.None)
                    throw new InvalidOperationException(langconf.EntryString(LanguageIdentifiers.phonemessage_error_could_not_send_phone_message) + " " + status, status.Exception);
            }
            // Reached only when neither branch has thrown.
            Log.LogOkTopLevel(GetType().Name, "Phone message sent to " + sendTo);
        }

        /// <summary>
        /// The caller line is always written. The company and number lines are left out when empty.
        /// Example: caller and number set, company empty and one reason give three lines, then a
        /// blank line, then the message.
        /// </summary>
        private string Body()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonecaller) + ": " + phoneCaller);
            if (!string.IsNullOrEmpty(of))
                sb.AppendLine(langconf.EntryString(LanguageIdentifiers.phonemessage_label_of) + ": " + of);
            if (!string.IsNullOrEmpty(phoneNumber))
                sb.AppendLine(langconf.EntryString(LanguageIdentifiers.phonemessage_label_phonenumber) + ": " + phoneNumber);
            foreach (PhoneReason reason in reasons)
                sb.AppendLine(ReasonText(reason));
            sb.AppendLine();
            sb.Append(message);
            return sb.ToString();
        }

        private string ReasonText(PhoneReason reason)
        {
            switch (reason)
            {
                case PhoneReason.Telephoned: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_telephoned);
                case PhoneReason.PleaseCall: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleasecall);
                case PhoneReason.WillCallAgain: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_willcallagain);
                case PhoneReason.ReturnedCall: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_returnedcall);
                case PhoneReason.WasIn: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_wasin);
                case PhoneReason.WillReturn: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_willreturn);
                case PhoneReason.LeftPackage: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_leftpackage);
                case PhoneReason.PleaseSeeMe: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_pleaseseeme);
                // Any reason without a case of its own gets the urgent text.
                default: return langconf.EntryString(LanguageIdentifiers.phonemessage_checkbox_urgent);
            }
        }
    }
}
