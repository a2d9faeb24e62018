/*
 * Drives Microsoft Outlook through COM interop to open calendars, create appointments, meetings
 * and mail, and send mail. One Outlook Application instance is created on first use and shared by
 * all instances, and most operations first log on to the MAPI namespace. Methods return an Error
 * value: Error.None on success, and otherwise a code wrapping the caught exception. OpenClient,
 * CreateAppointmentFor and CreateMeetingFor catch nothing, so their exceptions reach the caller.
 * Mail and meeting addresses are joined with ";" into a single Outlook address field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Brivevan.Cs.Lib.Data;
using Microsoft.Win32;

namespace Brivevan.Cs.Lib.Net.Mail.Outlook
{
    using MailItem = Microsoft.Office.Interop.Outlook.MailItem;

    /// <summary>
    /// Enables creating mails in user machines' outlook client.
    /// </summary>
    public class OutlookMailClient : IMailClient
    {
        /// <summary>
        /// Address of the calendar owner used by OpenDocument(string).
        /// </summary>
        string email;
        /// <summary>
        /// Static, so every OutlookMailClient shares one COM Application. It is reassigned when
        /// item creation fails, see CreateMemo and CreateSendMemo.
        /// </summary>
        static Application app;

        private static Application App
        {
            get
            {
                if (app == null)
                {
                    // Creates the Outlook COM object from its class id the first time this
                    // property is read. Later reads return the cached instance.
                    app = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                }
                return app;
            }
        }

        /// <summary>
        /// Logs on again on every read, then returns the address of the current MAPI user.
        /// </summary>
        public static string UserName
        {
            get
            {
                _NameSpace nameSpace = App.GetNamespace("MAPI");
                // The false arguments log on without showing a profile dialog and without starting
                // a new session, so an existing Outlook session is reused.
                nameSpace.Logon(null, null, false, false);

                return nameSpace.CurrentUser.Address;
            }
        }

        public event EventHandler DocumentOpened;

        public OutlookMailClient(string email)
        {
            this.email = email;
        }

        /// <summary>
        /// Opens the Outlook client with the calendar page of a given recipient.
        /// </summary>
        public Error OpenClient(IRecipent recipent)
        {
            _NameSpace oNameSpace = App.GetNamespace("MAPI");
            oNameSpace.Logon(null, null, false, false);

            Recipient recip = oNameSpace.CreateRecipient(recipent.SmtpAddress);
            MAPIFolder oCalendarFolder = oNameSpace.GetSharedDefaultFolder(recip, OlDefaultFolders.olFolderCalendar);
            oCalendarFolder.Display();

            return Error.None;
        }

        /// <summary>
        /// Adds the item to the recipient's shared calendar folder instead of the user's own, using
        /// the IPM.Appointment message class.
        /// </summary>
        public Error CreateAppointmentFor(IRecipent recipient, DateTime begin, DateTime end)
        {
            _NameSpace oNameSpace = App.GetNamespace("MAPI");
            oNameSpace.Logon(null, null, false, false);

            Recipient recip = oNameSpace.CreateRecipient(recipient.SmtpAddress);
            MAPIFolder oCalendarFolder = oNameSpace.GetSharedDefaultFolder(recip, OlDefaultFolders.olFolderCalendar);

            var item = ((_AppointmentItem)oCalendarFolder.Items.Add("IPM.Appointment"));
            item.MeetingStatus = OlMeetingStatus.olNonMeeting;
            item.Start = begin;
            item.End = end;
            item.Display(Type.Missing);

            return Error.None;
        }
        /// <summary>
        /// Follows the same path as CreateAppointmentFor; the only difference is that MeetingStatus
        /// is set to olMeeting.
        /// </summary>
        public Error CreateMeetingFor(IRecipent recipient, DateTime begin, DateTime end)
        {
            _NameSpace oNameSpace = App.GetNamespace("MAPI");
            oNameSpace.Logon(null, null, false, false);

            Recipient recip = oNameSpace.CreateRecipient(recipient.SmtpAddress);
            MAPIFolder oCalendarFolder = oNameSpace.GetSharedDefaultFolder(recip, OlDefaultFolders.olFolderCalendar);
            var item = ((_AppointmentItem)oCalendarFolder.Items.Add("IPM.Appointment"));
            item.MeetingStatus = OlMeetingStatus.olMeeting;
            item.Start = begin;
            item.End = end;
            item.Display(Type.Missing);

            return Error.None;
        }

        /// <summary>
        /// Scans every item in the owner's calendar and displays the first one whose
        /// GlobalAppointmentID equals entryid. The comparison is an ordinal, case-sensitive string
        /// Equals. If nothing matches, the method returns CouldNotFindAppointment.
        /// </summary>
        private Error OpenDocument(string email, string entryid)
        {
            Log.LogOkTopLevel("OutlookMailClient", "Opening document belonging to " + email + " (" + entryid + ")");

            NameSpace oNameSpace = OutlookMailClient.App.GetNamespace("MAPI");
            oNameSpace.Logon(null, null, false, false);

            try
            {
                Recipient recip = oNameSpace.CreateRecipient(email);
                MAPIFolder oCalendarFolder = oNameSpace.GetSharedDefaultFolder(recip, OlDefaultFolders.olFolderCalendar);

                foreach (object obj in oCalendarFolder.Items)
                {
                    // The as cast gives null for an item that is not an AppointmentItem. The
                    // property read below then throws, which the catch turns into
                    // CouldNotFindAppointment and which ends the scan.
                    AppointmentItem item = obj as AppointmentItem;

                    if (item.GlobalAppointmentID.Equals(entryid))
                    {
                        item.Display(0);
                        return Error.None;
                    }
                }

                return new Error(Error.Code.CouldNotFindAppointment);
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.CouldNotFindAppointment, e);
            }
        }


        /// <summary>
        /// Opens a document (e.g. a meeting or an appointment) in the user's calendar.
        /// </summary>
        public Error OpenDocument(string entryid)
        {
            return OpenDocument(email, entryid);
        }

        /// <summary>
        /// Opens a document (e.g. a meeting or an appointment) in the recipient's calendar.
        /// </summary>
        public Error OpenDocument(IRecipent recipent, string entryid)
        {
            return OpenDocument(recipent.SmtpAddress, entryid);
        }

        public Error CreateAppointment()
        {
            return CreateAppointment(DateTime.Now, DateTime.Now.AddHours(1));
        }

        /// <summary>
        /// Builds the item through CreateAppointmentItem, so the same default-date rule applies.
        /// Display(0) shows it without making the window modal.
        /// </summary>
        public Error CreateAppointment(DateTime begin, DateTime end)
        {
            try
            {
                _AppointmentItem item = (_AppointmentItem)this.CreateAppointmentItem(begin, end);
                item.MeetingStatus = OlMeetingStatus.olNonMeeting;
                item.Display(0);

                return Error.None;
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.CreateAppointmentFailedStartClient, e);
            }
        }

        /// <summary>
        /// A null recipient list is allowed and leaves RequiredAttendees as an empty string.
        /// </summary>
        public Error CreateMeeting()
        {
            return CreateMeeting(null);
        }

        /// <summary>
        /// Creates nothing itself; it only opens the recipient's calendar through OpenClient.
        /// </summary>
        public Error CreateEntryFor(IRecipent recipent)
        {
            return OpenClient(recipent);
        }

        public Error CreateMeeting(IEnumerable<IMailItem> recipients)
        {
            return CreateMeeting(recipients, DateTime.Now, DateTime.Now.AddHours(1));
        }

        /// <summary>
        /// The cc list is ignored; only the required attendees are set.
        /// </summary>
        public Error CreateMeeting(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, DateTime begin, DateTime end)
        {
            return CreateMeeting(recipients, begin, end);
        }

        public Error CreateMeeting(IEnumerable<IMailItem> recipients, DateTime begin, DateTime end)
        {
            try
            {
                AppointmentItem item = this.CreateAppointmentItem(begin, end);

                // Separators go only between entries. Example: a@x and b@y give "a@x;b@y".
                StringBuilder recips = new StringBuilder();
                if (recipients != null)
                {
                    foreach (IMailItem recipent in recipients)
                    {
                        if (recips.Length > 0)
                        {
                            recips.Append(";");
                        }
                        recips.Append(recipent.MailAddress);
                    }
                }

                item.RequiredAttendees = recips.ToString();
                item.MeetingStatus = OlMeetingStatus.olMeeting;
                ((_AppointmentItem)item).Display(0);

                return Error.None;
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.CreateMeetingFailedStartClient, e);
            }
        }

        public Error CreateMemo()
        {
            // The result of the inner call is returned, so an Outlook failure reaches the caller.
            return CreateMemo(null);
        }

        /// <summary>
        /// Opens a blank mail in a window for the user to fill in; nothing is sent. Failures are
        /// returned as SendMailFailedStartClient.
        /// </summary>
        public Error CreateMemo(IEnumerable<IMailItem> recipients)
        {
            try
            {
                MailItem memo = App.CreateItem(OlItemType.olMailItem);

                // When recipients is null, To is left unset rather than set to an empty string.
                if (recipients != null)
                {
                    StringBuilder recips = new StringBuilder();
                    foreach (IMailItem recipent in recipients)
                    {
                        if (recips.Length > 0)
                        {
                            recips.Append(";");
                        }
                        recips.Append(recipent.MailAddress);
                    }
                    memo.To = recips.ToString();
                }
                memo.Subject = "";
                memo.Body = "";
                ((_MailItem)memo).Display(0);
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.SendMailFailedStartClient, e);
            }

            return Error.None;
        }

        /// <summary>
        /// Fills in an empty cc list and an empty attachment path, which CreateSendMemo treats as
        /// "no attachment".
        /// </summary>
        public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
        {
            return CreateSendMemo(recipients, new IMailItem[] { }, subject, msg, string.Empty);
        }

        public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
        {
            return this.CreateSendMemo(recipients, ccrecipients, subject, msg, string.Empty);
        }

        public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
        {
            return CreateSendMemo(recipients, new IMailItem[] { }, subject, msg, fileattachment);
        }

        public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
        {
            return CreateSendMemo(recipients, ccrecipients, subject, msg, fileattachment);
        }

        /// <summary>
        /// Builds the mail and shows it without sending. Unlike CreateSendMemo, it adds the
        /// attachment path without first checking whether it is empty.
        /// </summary>
        public Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
        {
            try
            {
                MailItem memo;
                try
                {
                    memo = App.CreateItem(OlItemType.olMailItem);
                }
                catch (COMException)
                {
                    // If item creation fails, the shared Application is replaced and the call is
                    // tried once more. A second failure falls through to the outer catch.
                    app = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                    memo = App.CreateItem(OlItemType.olMailItem);
                }

                if (recipients != null)
                {
                    StringBuilder recips = new StringBuilder();
                    foreach (IMailItem recipent in recipients)
                    {
                        if (recips.Length > 0)
                        {
                            recips.Append(";");
                        }
                        recips.Append(recipent.MailAddress);
                    }
                    memo.To = recips.ToString();
                }

                memo.Subject = subject;
                memo.Body = msg;
                memo.Attachments.Add(fileattachment, Type.Missing, Type.Missing, Type.Missing);
                ((_MailItem)memo).Display();

                return Error.None;
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.SendMailFailedStartClient, e);
            }
        }

        /// <summary>
        /// Creates and sends a memo, optionally with an attachment.
        /// </summary>
        public Error CreateSendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string attachment)
        {
            try
            {
                MailItem memo;
                try
                {
                    memo = App.CreateItem(OlItemType.olMailItem);
                }
                catch (COMException)
                {
                    app = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                    memo = App.CreateItem(OlItemType.olMailItem);
                }

                if (recipients != null)
                {
                    StringBuilder recips = new StringBuilder();
                    foreach (IMailItem recipent in recipients)
                    {
                        if (recips.Length > 0)
                        {
                            recips.Append(";");
                        }
                        recips.Append(recipent.MailAddress);
                    }
                    memo.To = recips.ToString();
                }

                if (ccrecipients != null)
                {
                    StringBuilder recips = new StringBuilder();
                    foreach (IMailItem recipent in ccrecipients)
                    {
                        if (recips.Length > 0)
                        {
                            recips.Append(";");
                        }
                        recips.Append(recipent.MailAddress);
                    }
                    memo.CC = recips.ToString();
                }

                memo.Subject = subject;
                memo.Body = msg;
                // Attaches the file only for a non-empty path, so the SendMemo overloads without
                // an attachment pass string.Empty.
                if (!string.IsNullOrEmpty(attachment))
                {
                    memo.Attachments.Add(attachment, Type.Missing, Type.Missing, Type.Missing);
                }
                memo.Send();

                return Error.None;
            }
            catch (System.Exception e)
            {
                return new Error(Error.Code.SendMailFailedStartClient, e);
            }
        }

        /// <summary>
        /// The new message is given this client and the target list; what it does with them is up
        /// to PhoneMessage.
        /// </summary>
        public IPhoneMessage CreatePhoneMessage(IEnumerable<string> send_to)
        {
            return new PhoneMessage(this, send_to);
        }

        #region Helper Functions

        private AppointmentItem CreateAppointmentItem()
        {
            return this.CreateAppointmentItem(DateTime.Now, DateTime.Now.AddHours(1));
        }
        /// <summary>
        /// Creates the item through Application.CreateItem rather than in a particular folder, and
        /// does not save it. Start is set only for a non-default begin, and End only when Start was
        /// set.
        /// </summary>
        private AppointmentItem CreateAppointmentItem(DateTime begin, DateTime end)
        {
            try
            {
                // The as cast yields null if Outlook returns a different item type; that null then
                // fails at the Start assignment and goes to the catch.
                AppointmentItem apap = App.CreateItem(OlItemType.olAppointmentItem) as AppointmentItem;

                if (begin != default(DateTime))
                {
                    apap.Start = begin;
                    if (end != default(DateTime)) { apap.End = end; }
                }
                return apap;
            }
            catch (System.Exception e)
            {
                // The new exception keeps only the message text of the original, not the original
                // exception object.
                throw new System.Exception("Could not create appointment: " + e.Message);
            }
        }

        #endregion


        #region implementation of MailClient interface

        /// <summary>
        /// All capability flags are constants, and this is the only one that reports false.
        /// </summary>
        public bool CanOpenDocument
        {
            get { return false; }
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

        public bool CanOpenClient
        {
            get { return true; }
        }

        public bool CanCreatePhoneMessage
        {
            get { return true; }
        }

        public bool CanSendMemo
        {
            get { return true; }
        }

        #endregion

    }
}
