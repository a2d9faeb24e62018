/*
 * Creates a new Notes meeting document in the current user's mail database and opens it in the
 * workspace editor. The caller's recipients are sorted into the person, room and resource items by
 * their MailItemType. The shorter overloads supply an empty recipient list and a one-hour slot
 * starting now. Session, database, item and editor failures are each wrapped in their own
 * exception.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public class Meeting
    {
        /// <summary>
        /// An empty array still goes through the full path, so the three recipient items are
        /// written but hold only the empty value they are reset to.
        /// </summary>
        public UIDocument CreateNew() { return CreateNew(new IMailItem[] { }); }

        public UIDocument CreateNew(IEnumerable<IMailItem> recipients) { return CreateNew(recipients, System.DateTime.Now, System.DateTime.Now.AddHours(1)); }

        public UIDocument CreateNew(IEnumerable<IMailItem> recipients, System.DateTime begin, System.DateTime end)
        {
            Session session;
            UIWorkspace workspace;
            string dbserver;
            string dbfilepath;
            string username;

            string xsession;
            string xworkspace;

            if (!Notes.NewSession(out session, out workspace, out dbserver, out username, out dbfilepath, out xsession, out xworkspace))
            {
                throw new NotesSessionException("Could not initialize Notes. Session: " + xsession + ", UIWorkspace: " + xworkspace);
            }

            #region Get mail database

            Database db = null;
            try
            {
                db = session.GetDatabase(dbserver, dbfilepath, false);
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase /" + dbserver + "/" + dbfilepath + ")", e);
            }

            #endregion

            Document doc;
            try
            {
                doc = db.CreateDocument();
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + dbserver + "/" + dbfilepath + ")", e);
            }

            try
            {
                doc.ReplaceItemValue("Form", "Appointment");
                // Uses the same Appointment form as Appointment.CreateNew, but a different
                // AppointmentType value, which is what makes this entry a meeting.
                doc.ReplaceItemValue("AppointmentType", "3");

                // Copies the sequence once so that it is enumerated a single time, even though the
                // three loops below walk it three times.
                List<IMailItem> recips = new List<IMailItem>(recipients);
                // ReplaceItemValue resets the item and returns its wrapper, so the loop appends to
                // a fresh list rather than to anything already on the document.
                Item it = doc.ReplaceItemValue("EnterSendTo", "");
                foreach (IMailItem recip in recips)
                {
                    // Only Person entries go to EnterSendTo. An item whose type matches none of
                    // the three checks is dropped without any error.
                    if (recip.MailItemType == UsrTypeName.Person)
                    {
                        it.AppendToTextList(recip.MailItemString);
                    }
                }
                it = doc.ReplaceItemValue("RoomToReserve", "");
                foreach (IMailItem recip in recips)
                {
                    if (recip.MailItemType == UsrTypeName.Room)
                    {
                        it.AppendToTextList(recip.MailItemString);
                    }
                }
                it = doc.ReplaceItemValue("Resources", "");
                foreach (IMailItem recip in recips)
                {
                    if (recip.MailItemType == UsrTypeName.Resource)
                    {
                        it.AppendToTextList(recip.MailItemString);
                    }
                }

                #region Replace start/end date

                // Follows the same rule as Appointment.CreateNew: the end time is written only
                // when a start time is given, and a default value means "not set".
                if (begin != default(System.DateTime))
                {
                    doc.ReplaceItemValue("StartDateTime", begin);
                    if (end != default(System.DateTime)) { doc.ReplaceItemValue("EndDateTime", end); }
                }

                #endregion
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not edit document (Docuement.ReplaceItemValue, Item.AppendToTextList /" + dbserver + "/" + dbfilepath + ")", e);
            }

            // Unlike Appointment, this method does not check doc.Handle; instead, any exception
            // thrown by EditDocument is wrapped with the database path.
            try
            {
                return workspace.EditDocument(true, doc);
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not open document in Workspace (WorkSpace.EditDocument /" + dbserver + "/" + dbfilepath + ")", e);
            }
        }
    }
}
