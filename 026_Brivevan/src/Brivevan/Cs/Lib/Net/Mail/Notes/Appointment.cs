/*
 * Opens an existing calendar entry from a Notes mail database, or creates a new appointment
 * document, and hands the resulting document to the Notes workspace editor. Each public method
 * follows the same path. It starts a session through Notes.NewSession, opens a mail database,
 * looks up or creates a Document, and passes it to UIWorkspace.EditDocument. Nothing is kept
 * between calls, so every call starts its own session. Failures become NotesSessionException when
 * the session cannot start and NotesDatabaseException for the later steps, with the server, file
 * path and unid included in the message.
 */
using System;

namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public class Appointment
    {
        /// <summary>
        /// Opens a given appointment in the workspace.
        /// </summary>
        /// <param name="pUnid">Universal document identifier of the appointment document in a database.</param>
        /// <returns>Document handle to workspace editor for an appointment in the recipient's mail database.</returns>
        public UIDocument Open(IRecipent recipent, string pUnid)
        {
            Session session;
            UIWorkspace workspace;
            string dbserver;
            string dbfilepath;
            string username;

            string xsession;
            string xworkspace;

            // NewSession reports failure by returning false rather than by throwing; xsession and
            // xworkspace then carry the diagnostic text that goes into the exception.
            if (!Notes.NewSession(out session, out workspace, out dbserver, out username, out dbfilepath, out xsession, out xworkspace))
            {
                throw new NotesSessionException("Could not initialize Notes. Session: " + xsession + ", UIWorkspace: " + xworkspace);
            }

            #region Get mail database

            Database db = null;
            try
            {
                db = session.GetDatabase(recipent.MailServer, recipent.MailFile, false);
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase: /" + recipent.MailServer + "/" + recipent.MailFile + ")", e);
            }

            #endregion

            Document doc;
            try
            {
                // The wrapper is built around whatever the lookup returns, so a missing document
                // does not necessarily throw here; the Handle check below catches that case.
                doc = db.GetDocumentByUnID(pUnid);
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not find document in user mail database (Database.GetDocumentByUnID: /" + recipent.MailServer + "/" + recipent.MailFile + "/" + pUnid + ")", e);
            }

            // A null handle means the unid matched nothing, and it is reported as a load failure
            // instead of letting EditDocument run on an empty wrapper.
            if (doc.Handle != null)
            {
                // Passing true opens the document in edit mode in the Notes client; the returned
                // UIDocument is the caller's handle to that editor window.
                return workspace.EditDocument(true, doc);
            }
            else
            {
                throw new NotesDatabaseException("Could not load document content into Workspace (WorkSpace.EditDocument /" + recipent.MailServer + "/" + recipent.MailFile + "/" + pUnid + ")");
            }
        }

        /// <summary>
        /// Opens a given appointment in the workspace.
        /// </summary>
        /// <param name="pUnid">Universal document identifier of the appointment document in a database.</param>
        /// <returns>Document handle to workspace editor for an appointment in the user's mail database.</returns>
        public UIDocument Open(string pUnid)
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
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase: /" + dbserver + "/" + dbfilepath + ")", e);
            }

            #endregion

            Document doc;
            try
            {
                doc = db.GetDocumentByUnID(pUnid);
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not find document in user mail database (Database.GetDocumentByUnID /" + dbserver + "/" + dbfilepath + "/" + pUnid + ")", e);
            }

            if (doc.Handle != null)
            {
                return workspace.EditDocument(true, doc);
            }
            else
            {
                throw new NotesDatabaseException("Could not load document content into Workspace (WorkSpace.EditDocument /" + dbserver + "/" + dbfilepath + "/" + pUnid + ")");
            }
        }


        /// <summary>
        /// Defaults to a one-hour slot starting now. For example, a call at 10:00 gives 10:00 to
        /// 11:00. Now is read twice, so the two values can differ by a few ticks beyond the hour.
        /// </summary>
        public UIDocument CreateNew()
        {
            return CreateNew(System.DateTime.Now, System.DateTime.Now.AddHours(1));
        }

        /// <summary>
        /// Passing default(DateTime) for a bound means "not set". The document is still created,
        /// without that time item.
        /// </summary>
        public UIDocument CreateNew(System.DateTime begin, System.DateTime end)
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
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase: /" + dbserver + "/" + dbfilepath + ")", e);
            }

            #endregion


            Document doc;
            try
            {
                // The new document exists only in memory; nothing here saves it, so it is stored
                // only if the user saves it in the editor.
                doc = db.CreateDocument();
            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + dbserver + "/" + dbfilepath + ")", e);
            }

            try
            {
                // The Form item decides which form the client uses to render the document. The
                // AppointmentType value here differs from the "3" that Meeting writes to the same
                // item, and that value is what separates the two kinds of entry.
                doc.ReplaceItemValue("Form", "Appointment");
                doc.ReplaceItemValue("AppointmentType", "0");
                // EndDateTime is written only when StartDateTime is. Example: begin = default and
                // end = 11:00 writes neither; begin = 10:00 and end = default writes only the
                // start.
                if (begin != default(System.DateTime))
                {
                    doc.ReplaceItemValue("StartDateTime", begin);
                    if (end != default(System.DateTime)) { doc.ReplaceItemValue("EndDateTime", end); }
                }

            }
            catch (Exception e)
            {
                throw new NotesDatabaseException("Could not replace items in document (Document.ReplaceItemValue /" + dbserver + "/" + dbfilepath + ")", e);
            }

            // Makes sure CreateDocument returned a real Notes object before opening it; the
            // message carries no path because the database was already reached.
            if (doc.Handle != null)
            {
                return workspace.EditDocument(true, doc);
            }
            else
            {
                throw new NotesDatabaseException("Could not load document content into Workspace (WorkSpace.EditDocument)");
            }
        }
    }
}
