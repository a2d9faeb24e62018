/*
 * Creates a phone message document in the current user's mail database and sends it. The
 * constructor does all setup at once: it starts a session, creates the document with the Phone
 * Message form and writes the SendTo list. After that, each write-only property writes one item
 * straight into that document. Send marks the message to be saved and sends it, so properties must
 * be set before Send to be included.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public class PhoneMessage : IPhoneMessage
    {
        /// <summary>
        /// Assigned in the constructor and written by every setter; a failed constructor throws, so
        /// no instance exists without it.
        /// </summary>
        private Document doc;

        /// <summary>
        /// Resets PhoneReason, then appends one code letter per reason in the given order;
        /// duplicates are appended again and values without a case are skipped. Exceptions here are
        /// not wrapped, unlike in the constructor.
        /// </summary>
        public IEnumerable<PhoneReason> PhoneReasons
        {
            set
            {
                Item item = doc.ReplaceItemValue("PhoneReason", "");
                foreach (PhoneReason phr in value)
                {
                    switch (phr)
                    {
                        case PhoneReason.LeftPackage:
                            item.AppendToTextList("K");
                            break;
                        case PhoneReason.PleaseCall:
                            item.AppendToTextList("P");
                            break;
                        case PhoneReason.PleaseSeeMe:
                            item.AppendToTextList("M");
                            break;
                        case PhoneReason.ReturnedCall:
                            item.AppendToTextList("R");
                            break;
                        case PhoneReason.Telephoned:
                            item.AppendToTextList("T");
                            break;
                        case PhoneReason.Urgent:
                            item.AppendToTextList("N");
                            break;
                        case PhoneReason.WasIn:
                            item.AppendToTextList("I");
                            break;
                        case PhoneReason.WillCallAgain:
                            item.AppendToTextList("W");
                            break;
                        case PhoneReason.WillReturn:
                            item.AppendToTextList("L");
                            break;
                    }
                }
            }
        }
        public string CompanyName
        {
            set
            {
                doc.ReplaceItemValue("CompanyName", value);
            }
        }
        public string PhoneCaller
        {
            set
            {
                doc.ReplaceItemValue("PhoneCaller", value);
            }
        }
        public string PhoneNumber
        {
            set
            {
                doc.ReplaceItemValue("PhoneNumber", value);
            }
        }
        public string Subject
        {
            set
            {
                doc.ReplaceItemValue("Subject", value);
            }
        }
        public string Body
        {
            set
            {
                doc.ReplaceItemValue("Body", value);
            }
        }

        /// <summary>
        /// Single-recipient form that forwards a one-element array.
        /// </summary>
        public PhoneMessage(string send_to)
            : this(new string[] { send_to })
        {

        }
        /// <summary>
        /// Unlike Memo, recipients are plain strings written to SendTo as they are.
        /// </summary>
        public PhoneMessage(IEnumerable<string> send_to)
        {
            Session ns;
            UIWorkspace ws;
            string homeServer, mailServer, mailFile, sessionState, uiworkState;
            if (!Notes.NewSession(out ns, out ws, out homeServer, out mailServer, out mailFile, out sessionState, out uiworkState))
                throw new NotesSessionException("Could not initialize Notes. Session: " + sessionState + ", UIWorkspace: " + uiworkState);

            Database db = null;
            try { db = ns.GetDatabase(homeServer, mailFile, false); }
            catch (Exception ex) { throw new NotesDatabaseException("Could not open user mail database (Session.GetDatabase)", ex); }
            try { doc = db.CreateDocument(); }
            catch (Exception ex) { throw new NotesDatabaseException("Could not create document in user mail database (Database.CreateDocument)", ex); }
            try
            {
                doc.ReplaceItemValue("Form", "Phone Message");
                Item item = doc.ReplaceItemValue("SendTo", "");
                foreach (string str in send_to)
                    item.AppendToTextList(str);
            }
            catch (Exception ex) { throw new NotesDatabaseException("Could not edit document (Document.ReplaceItemValue, Item.AppendToTextList)", ex); }
        }

        public void Send()
        {
            try
            {
                // Set just before sending so a copy is kept; both steps share one try, so the
                // exception message does not say which one failed.
                doc.SaveMessageOnSend = true;
                doc.Send();
            }
            catch (Exception ex) { throw new NotesDatabaseException("Could not send document (Document.Send)", ex); }
        }
    }
}
