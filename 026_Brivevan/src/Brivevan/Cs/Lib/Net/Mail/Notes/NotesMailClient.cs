using System;
using System.Collections.Generic;
using System.Diagnostics;
namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public class NotesMailClient : IMailClient
    {
        private const string logId = "NotesMailClient";
        /// <summary>
        /// One helper of each kind is created with the client and reused for every call.
        /// </summary>
        private Appointment appointment;
        private Memo memo;
        private Meeting meeting;
        public event EventHandler DocumentOpened;
        private string notesErrorMessage;
        public NotesMailClient(string notesErrorMessage)
        {
            this.appointment = new Appointment();
            this.memo = new Memo();
            this.meeting = new Meeting();
            this.notesErrorMessage = notesErrorMessage;
        }

        public Error OpenClient(IRecipent recipent)
        {
            launchURL(recipent, "CalendarFS?openframeset");

            return Error.None;
        }

        public void launchURL(IRecipent recipent, string param)
        {
            if (recipent.MailServer.IndexOf("CN=") == -1)
                return;
            // Drops the first three characters on the assumption that the value starts with CN=,
            // then keeps only the part before the first slash.
            string mailServer = recipent.MailServer.Substring(3);
            int endServerIdx = mailServer.IndexOf("/");
            if (endServerIdx > 0)
                mailServer = mailServer.Substring(0, endServerIdx);
            // Double backslashes are replaced first so each pair becomes one slash, then single
            // ones; .nsf is appended when missing, ignoring case.
            string mailFile = recipent.MailFile.Replace(@"\\", "/");
            mailFile = mailFile.Replace(@"\", "/");
            if (!mailFile.ToLower().EndsWith(".nsf"))
                mailFile = mailFile + ".nsf";

            string url = string.Format("notes://{0}/{1}/{2}", mailServer, mailFile, param);

            Process p = new Process();
            ProcessStartInfo info = new ProcessStartInfo(url);
            p.StartInfo = info;
            try
            {
                Data.Log.LogOkMiddleLevel(logId, "User calendar opening: " + url);
                p.Start();
            }
            catch(Exception e)
            {
                Data.Log.LogExceptionMiddleLevel(logId, "Error in User calendar opening process start", e);
                // A start failure is logged and shown to the user instead of thrown, and
                // DocumentOpened is still raised below.
                Cs.Mod.Form.MdiMessageBox.Show(this.notesErrorMessage + ": " + e.Message);
            }
            OnDocumentOpened(new EventArgs());
        }

        public Error OpenDocument(string entryid)
        {
            this.appointment.Open(entryid);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error OpenDocument(IRecipent recipent, string entryid)
        {
            this.appointment.Open(recipent, entryid);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateAppointment()
        {
            this.appointment.CreateNew();
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateAppointment(System.DateTime begin, System.DateTime end)
        {
            this.appointment.CreateNew(begin, end);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateMeeting()
        {
            this.meeting.CreateNew();
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateEntryFor(IRecipent recipent)
        {
            launchURL(recipent, "appointment?OpenForm");
            return Error.None;
        }
        /// <summary>
        /// Always returns NotSupported without touching Notes; the same holds for CreateMeetingFor.
        /// </summary>
        public Error CreateAppointmentFor(IRecipent recipent, System.DateTime begin, System.DateTime end)
        {
            return new Error(Error.Code.NotSupported);
        }
        public Error CreateMeetingFor(IRecipent recipient, System.DateTime begin, System.DateTime end)
        {
            return new Error(Error.Code.NotSupported);
        }
        public Error CreateMeeting(IEnumerable<IMailItem> recipients)
        {
            this.meeting.CreateNew(recipients);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateMeeting(IEnumerable<IMailItem> recipients, System.DateTime begin, System.DateTime end)
        {
            this.meeting.CreateNew(recipients, begin, end);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateMemo()
        {
            this.memo.CreateNew();
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        public Error CreateMemo(IEnumerable<IMailItem> recipients)
        {
            this.memo.CreateNew(recipients);
            OnDocumentOpened(new EventArgs());
            return Error.None;
        }
        /// <summary>
        /// Sends with an empty copy list; exceptions from Memo propagate to the caller.
        /// </summary>
        public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
        {
            this.memo.CreateNewSend(recipients, new IMailItem[0], subject, msg);
            return Error.None;
        }
        public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
        {
            this.memo.CreateNewSend(recipients, ccrecipients, subject, msg);
            return Error.None;
        }
        public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
        {
            // Delegates with an empty copy list, so this overload gets the same error mapping as
            // the five-argument one.
            return SendMemo(recipients, new IMailItem[0], subject, msg, fileattachment);
        }
        public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
        {
            try
            {
                this.memo.CreateNewSend(recipients, ccrecipients, subject, msg, fileattachment);
            }
            catch (NotesSessionException ex)
            {
                return new Error(Error.Code.SendMailFailedStartClient, ex);
            }
            catch (Exception ex)
            {
                return new Error(Error.Code.SendMailFailed, ex);
            }
            return Error.None;
        }
        /// <summary>
        /// Opens a memo with an attachment in the editor; unlike the other CreateMemo overloads it
        /// does not raise DocumentOpened, and it maps exceptions the same way SendMemo does.
        /// </summary>
        public Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
        {
            try
            {
                this.memo.CreateNew(recipients, subject, msg, fileattachment);
            }
            catch (NotesSessionException ex)
            {
                return new Error(Error.Code.SendMailFailedStartClient, ex);
            }
            catch (Exception ex)
            {
                return new Error(Error.Code.SendMailFailed, ex);
            }
            return Error.None;
        }
        /// <summary>
        /// The PhoneMessage constructor starts Notes and creates the document at once, so this can
        /// throw NotesSessionException or NotesDatabaseException; nothing is sent until the caller
        /// calls Send.
        /// </summary>
        public IPhoneMessage CreatePhoneMessage(IEnumerable<string> send_to)
        {
            return new PhoneMessage(send_to);
        }
        /// <summary>
        /// Raises the event synchronously on the calling thread when at least one handler is
        /// attached.
        /// </summary>
        private void OnDocumentOpened(EventArgs e)
        {
            if (DocumentOpened != null)
                DocumentOpened(this, e);
        }
        /// <summary>
        /// Every capability flag in this class returns a constant true.
        /// </summary>
        public bool CanOpenDocument
        {
            get { return true; }
        }
        public bool CanCreateAppointment
        {
            get { return true; }
        }
        public bool CanCreateMeeting
        {
            get { return true; }
        }
        public bool CanCreateEntryFor
        {
            get { return true; }
        }
        public bool CanCreateMemo
        {
            get { return true; }
        }
        public bool CanSendMemo
        {
            get { return true; }
        }
        public bool CanOpenClient
        {
            get { return true; }
        }
        public bool CanCreatePhoneMessage
        {
            get { return true; }
        }
    }
}
