/*
 * Builds Notes mail memos in the current user's mail database through the late-bound wrappers in
 * Notes.cs. Each memo is either sent at once or opened in the Notes editor for the user to finish.
 * Every public method follows the same chain: Notes.NewSession yields the session, workspace and
 * home mail location, Session.GetDatabase opens the mail file, Database.CreateDocument makes a new
 * document, and items are written before Send or UIWorkspace.EditDocument. No state is kept
 * between calls, so each call starts a fresh Notes session. Session setup failures surface as
 * NotesSessionException, and each later step wraps its failure in NotesDatabaseException with the
 * server and file names.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    /// <summary>
    /// Holds no fields; NotesMailClient keeps one instance and calls it for its memo actions.
    /// </summary>
    public class Memo
    {
        /// <summary>
        /// Passes an empty recipient array to the recipient overload, so the user gets a blank memo
        /// in the editor, and returns that editor document.
        /// </summary>
        public UIDocument CreateNew()
        {
            return CreateNew(new IMailItem[0]);
        }
        /// <summary>
        /// Sends a plain-text memo at once without showing it. Recipients and copy recipients are
        /// written from each item's MailItemString; either sequence may be empty, in which case
        /// nothing is appended to that list. Because the loops sit inside the try, an exception
        /// while enumerating the sequences is also wrapped as NotesDatabaseException.
        /// </summary>
        public void CreateNewSend(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
        {
            Session ns;
            UIWorkspace ws;
            string homeServer, mailServer, mailFile, sessionState, uiworkState;
            // NewSession returns false if either wrapper could not be created or invoked, or if
            // reading the home location threw; the two state strings then show which object was
            // missing or unusable.
            if (!Notes.NewSession(out ns, out ws, out homeServer, out mailServer, out mailFile, out sessionState, out uiworkState))
                throw new NotesSessionException("Could not initialize Notes. Session: " + sessionState + ", UIWorkspace: " + uiworkState);
            Database db = null;
            try
            {
                // homeServer and mailFile come from the Location document read by GetHomeInfo, and
                // homeServer is empty unless that document's MailType is "0". Passing false means
                // a missing database is not created.
                db = ns.GetDatabase(homeServer, mailFile, false);
            }
            catch (Exception ex)
            {
                // The message names the failing call and the server/file pair so the mail database
                // that could not be opened can be identified from the log.
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase /" + homeServer + "/" + mailFile + ")", ex);
            }
            Document doc;
            try
            {
                doc = db.CreateDocument();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // Setting Form to Memo makes the new document a mail memo rather than a bare
                // document.
                doc.ReplaceItemValue("Form", "Memo");
                // ReplaceItemValue with an empty string creates or resets SendTo and returns the
                // Item, which is then extended one address at a time; the same variable is reused
                // for CopyTo.
                Item send_to = doc.ReplaceItemValue("SendTo", "");
                foreach (IMailItem recipient in recipients)
                    send_to.AppendToTextList(recipient.MailItemString);
                send_to = doc.ReplaceItemValue("CopyTo", "");
                foreach (IMailItem recipient in ccrecipients)
                    send_to.AppendToTextList(recipient.MailItemString);
                doc.ReplaceItemValue("Subject", subject);
                // Body is stored as a plain text item here; the attachment overload needs a rich
                // text item instead.
                doc.ReplaceItemValue("Body", msg);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not replace items in document (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // Set before Send so that sending also saves a copy of the memo in the mail
                // database.
                doc.SaveMessageOnSend = true;
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not set SaveMessageOnSend property on document (Document.SaveMessageOnSend /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // Sends to the SendTo and CopyTo lists; the method returns nothing, so returning
                // normally means no step threw.
                doc.Send();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not send document (Document.Send /" + homeServer + "/" + mailFile + ")", ex);
            }
        }
        /// <summary>
        /// Works like the other send overload, but uses a rich text body that carries one embedded
        /// file.
        /// </summary>
        public void CreateNewSend(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string attachment)
        {
            Session ns;
            UIWorkspace ws;
            string homeServer, mailServer, mailFile, sessionState, uiworkState;
            if (!Notes.NewSession(out ns, out ws, out homeServer, out mailServer, out mailFile, out sessionState, out uiworkState))
                throw new NotesSessionException("Could not initialize Notes. Session: " + sessionState + ", UIWorkspace: " + uiworkState);
            Database db = null;
            try
            {
                db = ns.GetDatabase(homeServer, mailFile, false);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase /" + homeServer + "/" + mailFile + ")", ex);
            }
            Document doc;
            try
            {
                doc = db.CreateDocument();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            // Declared outside the try blocks because it is created in one step and filled in by
            // later ones.
            RichTextItem richItemBody;
            try
            {
                doc.ReplaceItemValue("Form", "Memo");
                Item send_to = doc.ReplaceItemValue("SendTo", "");
                foreach (IMailItem recipient in recipients)
                    send_to.AppendToTextList(recipient.MailItemString);
                send_to = doc.ReplaceItemValue("CopyTo", "");
                foreach (IMailItem recipient in ccrecipients)
                    send_to.AppendToTextList(recipient.MailItemString);
                doc.ReplaceItemValue("Subject", subject);
                // Removed here and recreated as rich text below, because a file can only be
                // embedded into a rich text item.
                doc.RemoveItem("Body");
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not replace items in document (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // Only needs to be set before Send, so setting it before the body is built has the
                // same effect as in the plain overload.
                doc.SaveMessageOnSend = true;
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not set SaveMessageOnSend property on document (Document.SaveMessageOnSend /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                richItemBody = doc.CreateRichTextItem("Body");
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create RichTextItem in document (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // The message text goes in first, so the embedded file follows it in the body.
                richItemBody.AppendText(msg);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not append body in RichTextItem (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // The value of attachment is handed to the rich text wrapper's EmbedObject; if
                // embedding throws, the method stops before Send and nothing is sent.
                richItemBody.EmbedObject(attachment);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not embed file attachment in RichTextItem (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                doc.Send();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not send document (Document.Send /" + homeServer + "/" + mailFile + ")", ex);
            }
        }
        /// <summary>
        /// Prepares a memo with one file attached and opens it in the editor instead of sending it.
        /// There is no copy list and nothing is returned, so callers cannot reach the opened
        /// document. The body text is msg followed by whatever text the new document already holds
        /// in Body.
        /// </summary>
        public void CreateNew(IEnumerable<IMailItem> recipients, string subject, string msg, string attachment)
        {
            Session ns;
            UIWorkspace ws;
            string homeServer, mailServer, mailFile, sessionState, uiworkState;
            if (!Notes.NewSession(out ns, out ws, out homeServer, out mailServer, out mailFile, out sessionState, out uiworkState))
                throw new NotesSessionException("Could not initialize Notes. Session: " + sessionState + ", UIWorkspace: " + uiworkState);
            Database db = null;
            try
            {
                db = ns.GetDatabase(homeServer, mailFile, false);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase /" + homeServer + "/" + mailFile + ")", ex);
            }
            Document doc;
            try
            {
                doc = db.CreateDocument();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            RichTextItem richItemBody;
            try
            {
                doc.ReplaceItemValue("Form", "Memo");
                Item send_to = doc.ReplaceItemValue("SendTo", "");
                foreach (IMailItem recipient in recipients)
                    send_to.AppendToTextList(recipient.MailItemString);
                doc.ReplaceItemValue("Subject", subject);
                StringBuilder sb = new StringBuilder();
                // msg becomes the first line and each line ends with Environment.NewLine. Example:
                // msg "Hello" and an existing Body of {"a","b"} give "Hello\r\na\r\nb\r\n" on
                // Windows.
                sb.AppendLine(msg);
                // Only a string array or a single string is merged; any other result adds nothing,
                // leaving only msg followed by a newline.
                object currentBody = doc.GetItemValue("Body");
                if (currentBody is String[])
                {
                    foreach (String s in (String[])currentBody)
                    {
                        sb.AppendLine(s);
                    }
                }
                else if (currentBody is String)
                {
                    sb.AppendLine(currentBody.ToString());
                }
                msg = sb.ToString();
                // Removed so the combined text can be rewritten into a rich text Body that can
                // also hold the attachment.
                doc.RemoveItem("Body");
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not replace items in document (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                richItemBody = doc.CreateRichTextItem("Body");
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create RichTextItem in document (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                richItemBody.AppendText(msg);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not append body in RichTextItem (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                richItemBody.EmbedObject(attachment);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not embed file attachment in RichTextItem (Document.ReplaceItemValue /" + homeServer + "/" + mailFile + ")", ex);
            }
            UIDocument uidoc = null;
            try
            {
                // true opens the document in edit mode; EditDocument hands the raw Notes document,
                // not the wrapper, to the workspace.
                uidoc = ws.EditDocument(true, doc);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not edit document (WorkSpace.EditDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                // Moves the cursor to the Subject field of the memo now open in the editor.
                uidoc.GotoField("Subject");
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could find subject in document (UIDocument.GotoField /" + homeServer + "/" + mailFile + ")", ex);
            }
        }
        /// <summary>
        /// Opens a new memo addressed to recipients in the Notes editor with the cursor on Subject
        /// and returns the editor document; subject, body and copy list are left for the user to
        /// fill in.
        /// </summary>
        public UIDocument CreateNew(IEnumerable<IMailItem> recipients)
        {
            Session ns;
            UIWorkspace ws;
            string homeServer, mailServer, mailFile, sessionState, uiworkState;
            if (!Notes.NewSession(out ns, out ws, out homeServer, out mailServer, out mailFile, out sessionState, out uiworkState))
                throw new NotesSessionException("Could not initialize Notes. Session: " + sessionState + ", UIWorkspace: " + uiworkState);
            Database db = null;
            try
            {
                db = ns.GetDatabase(homeServer, mailFile, false);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase /" + homeServer + "/" + mailFile + ")", ex);
            }
            Document doc;
            try
            {
                doc = db.CreateDocument();
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                doc.ReplaceItemValue("Form", "Memo");
                Item send_to = doc.ReplaceItemValue("SendTo", "");
                foreach (IMailItem recipient in recipients)
                    send_to.AppendToTextList(recipient.MailItemString);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not replace items in document (Document.ReplaceItemValue, Item.AppendToTextList /" + homeServer + "/" + mailFile + ")", ex);
            }
            UIDocument uidoc = null;
            try
            {
                uidoc = ws.EditDocument(true, doc);
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could not edit document (WorkSpace.EditDocument /" + homeServer + "/" + mailFile + ")", ex);
            }
            try
            {
                uidoc.GotoField("Subject");
                // Returned only after GotoField succeeds; if GotoField throws, the memo is already
                // open in the editor but the caller gets an exception instead of the document.
                return uidoc;
            }
            catch (Exception ex)
            {
                throw new NotesDatabaseException("Could find subject in document (UIDocument.GotoField /" + homeServer + "/" + mailFile + ")", ex);
            }
        }
    }
}
