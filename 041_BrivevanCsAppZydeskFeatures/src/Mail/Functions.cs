/*
 * Carries out mail actions, creating appointments, meetings and memos, through whatever client
 * mailClient.Active returns. Dates come from the first date in calendar.Selection, or today, moved
 * forward by the current hour plus one and lasting one hour; people come from gant.Selected. Some
 * event handlers start a named thread running the matching parameterless method, others call it on
 * the caller's thread, and the background tasks call the parameterless methods directly. Most
 * failures are logged and shown in a message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Form;

using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Data;
using System.Threading;

namespace Brivevan.Cs.App.Zydesk.Features.Mail {
    using User = Brivevan.Cs.Mod.User.User;
    /// <summary>
    /// Keeps the three collaborators passed in; every method reads the selections at call time, so
    /// results follow what is selected when the method runs.
    /// </summary>
    internal class Functions {
        static private string logId = "Functions";

        private MailClient mailClient;
        private IGant<User> gant;
        private Calendar.Calendar calendar;

        public Functions(MailClient mailClient, IGant<User> gant, Calendar.Calendar calendar) {
            this.mailClient = mailClient;
            this.gant       = gant;
            this.calendar   = calendar;
        }


        // Used by Buttons
        // must reside within a thread
        public void NewAppointment(object sender, EventArgs e) {
            // The new thread is neither joined nor marked as background, so it keeps running after
            // this handler returns, and its errors are handled inside NewAppointment.
            Thread thread = new Thread(new ThreadStart(NewAppointment));
            
            thread.Name = "NewAppointment";
            thread.Start();

            return;
        }

        public void NewAppointment() {
            try {
                DateTime startdate = DateTime.Today;

                // Only the first selected date counts; with no selection the start is today at
                // midnight. The hour offset then adds to that value's time, e.g. at 14:35 a
                // midnight date becomes 15:00 that day, and at 23:10 it becomes midnight of the
                // next day.
                foreach (DateTime datetime in calendar.Selection) {
                    startdate = datetime;
                    break;
                }
                // Set time at now + 1
                startdate = startdate.AddHours(DateTime.Now.Hour + 1);

                // Every appointment and meeting made here lasts exactly one hour.
                DateTime enddate = startdate.AddHours(1);

                mailClient.Active.CreateAppointment(startdate, enddate);

                Log.LogOkTopLevel(logId, "Appointment created");
            }
            catch ( Exception ex ) {
                Log.LogErrorTopLevel(logId, "Could not create appointment");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                MdiMessageBox.Show(ex.Message, "Error");
            }
        }

        // Used by Buttons
        // must reside within a thread
        public void NewMeeting(object sender, EventArgs e) {
            Thread thread   = new Thread(new ThreadStart(NewMeeting));
            thread.Name     = "NewMeeting";
            thread.Start();

            return;
        }

        public void NewMeeting() {
            try {
                mailClient.Active.CreateMeeting();

                Log.LogOkTopLevel(logId, "Meeting created");
            }
            catch ( Exception ex ) {
                Log.LogErrorTopLevel(logId, "Could not create meeting");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                MdiMessageBox.Show(ex.Message, "Error");
            }
        }

        // Used by Buttons
        // must reside within a thread
        public void NewEntryFor(object sender, EventArgs e) {
            Thread thread   = new Thread(new ThreadStart(NewEntryFor));
            thread.Name     = "NewEntryFor";
            thread.Start();

            return;
        }

        public void NewEntryFor() {
            // Handles only the first selected user: the break after the try/catch leaves the loop
            // whether creation succeeded or failed, and an empty selection does nothing and logs
            // nothing.
            foreach (User user in gant.Selected) {
                try {
                    mailClient.Active.CreateEntryFor(user);

                    Log.LogOkTopLevel(logId, string.Format("Appointment created for user: {0}", user.DisplayName));
                }
                catch ( Exception ex ) {
                    Log.LogErrorTopLevel(logId, string.Format("Could not create appointment for user {0}", user.DisplayName));
                    Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                    MdiMessageBox.Show(ex.Message, "Error");
                }

                break;
            }
        }

        /// <summary>
        /// Runs on the caller's thread, and the date steps and the reading of gant.Selected sit
        /// outside any try block, so exceptions there reach the caller unlogged.
        /// </summary>
        public void CreateAppointmentFor() {
            DateTime startdate = DateTime.Today;

            foreach ( DateTime datetime in calendar.Selection ) {
                startdate = datetime;
                break;
            }
            // Set time at now + 1
            startdate = startdate.AddHours(DateTime.Now.Hour + 1);

            DateTime enddate = startdate.AddHours(1);

            // As in NewEntryFor, only the first selected user gets an appointment.
            foreach ( User user in gant.Selected ) {
                try {
                    mailClient.Active.CreateAppointmentFor(user, startdate, enddate);

                    Log.LogOkTopLevel(logId, string.Format("Appointment created for user: {0}", user.DisplayName));
                }
                catch ( Exception ex ) {
                    Log.LogErrorTopLevel(logId, string.Format("Could not create appointment for user {0}", user.DisplayName));
                    Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                    MdiMessageBox.Show(ex.Message, "Error");
                }

                break;
            }
        }

        /// <summary>
        /// Same date rule and first-user-only loop as CreateAppointmentFor, calling
        /// CreateMeetingFor instead.
        /// </summary>
        public void CreateMeetingFor() {
            DateTime startdate = DateTime.Today;

            foreach ( DateTime datetime in calendar.Selection ) {
                startdate = datetime;
                break;
            }
            // Set time at now + 1
            startdate = startdate.AddHours(DateTime.Now.Hour + 1);

            DateTime enddate = startdate.AddHours(1);

            foreach ( User user in gant.Selected ) {
                try {
                    mailClient.Active.CreateMeetingFor(user, startdate, enddate);

                    Log.LogOkTopLevel(logId, string.Format("Meeting created for user: {0}", user.DisplayName));
                }
                catch ( Exception ex ) {
                    Log.LogErrorTopLevel(logId, string.Format("Could not create meeting for user {0}", user.DisplayName));
                    Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                    MdiMessageBox.Show(ex.Message, "Error");
                }

                break;
            }
        }

        // Used by Buttons
        // must reside within a thread
        public void NewMeetingSelection(object sender, EventArgs e) {
            // Unlike the other handlers, the thread is started inside NewMeetingSelection, so code
            // calling that method directly also gets a separate thread.
            NewMeetingSelection();

            return;
        }

        // Used by Buttons
        public void NewMeetingSelection() {
            Thread thread = new Thread(new ThreadStart(NewMeetingSelectionWork));

            thread.Name     = "NewMeetingSelectionWork";
            thread.Start();

            return;
        }

        // Used by Buttons and tasks
        public void NewMeetingSelectionWork() {
            // Does the work on the calling thread; CreateMeetingTask calls this directly instead
            // of NewMeetingSelection.
            try {
                DateTime startdate = DateTime.Today;

                foreach ( DateTime datetime in calendar.Selection ) {
                    startdate = datetime;
                    break;
                }
                // Set time at now + 1
                startdate = startdate.AddHours(DateTime.Now.Hour + 1);

                DateTime enddate = startdate.AddHours(1);

                // ToRecipients is lazy: copying, sorting and removing duplicates happen only when
                // the result is enumerated, not at this call.
                mailClient.Active.CreateMeeting(ToRecipients(gant.Selected), startdate, enddate);

                Log.LogOkTopLevel(logId, "Meeting created");
            }
            catch ( Exception ex ) {
                Log.LogErrorTopLevel(logId, "Could not create meeting");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                MdiMessageBox.Show(ex.Message, "Error");
            }
        }

        // Used by Buttons
        public void NewMemo(object sender, EventArgs e) {
            // Runs on the thread that raised the event; no worker thread is started for memos.
            NewMemo();

            return;
        }

        public void NewMemo() {
            try {
                mailClient.Active.CreateMemo();

                Log.LogOkTopLevel(logId, "Memo created");
            }
            catch ( Exception ex ) {
                Log.LogErrorTopLevel(logId, "Could not create memo");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                MdiMessageBox.Show(ex.Message, "Error");
            }
        }

        // Used by Buttons
        public void NewMemoSelection(object sender, EventArgs e) {
            NewMemoSelection();

            return;
        }

        // Used by Buttons and tasks
        public void NewMemoSelection() {
            try {
                // One memo is addressed to every distinct selected user, in sorted order.
                mailClient.Active.CreateMemo(ToRecipients(gant.Selected));

                Log.LogOkTopLevel(logId, "Memo created");
            }
            catch ( Exception ex ) {
                Log.LogErrorTopLevel(logId, "Could not create memo");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);

                MdiMessageBox.Show(ex.Message, "Error");
            }
        }


        /// <summary>
        /// Copies the users, sorts them by User's default ordering and drops neighbours that are
        /// Equals, so duplicates vanish only when that ordering puts equal users side by side; each
        /// User is returned as an IMailItem.
        /// </summary>
        private IEnumerable<IMailItem> ToRecipients(IEnumerable<User> users) {
            List<User> userlist = new List<User>(users);
            userlist.Sort();

            for ( int i = 1; i < userlist.Count; i++ ) {
                if (userlist[i].Equals(userlist[i - 1])) {
                    // Stepping i back rechecks the same position after the removal, so a run of
                    // three equal users collapses to one; e.g. [B, A, B] sorts to [A, B, B], i = 2
                    // removes the second B and the loop ends with [A, B].
                    userlist.RemoveAt(i--);
                }
            }

            foreach ( User user in userlist ) {
                yield return user;
            }

            yield break;
        }
    }
}
