/*
 * Talks to a mail queue handler over HTTP: it fetches one message as XML, keeps it as the current
 * mail, and sends a new message built from that mail. FetchMail resets the current mail and queues
 * BetterFetchMail on the thread pool. That worker posts the requested queue, id and uid, checks
 * the returned id, and stores both the XML wrapper and its parsed MIME message. It then writes an
 * .mht copy to a temp folder and raises MailFetched or MailError. SendMail also runs as a queued
 * work item: it clones the stored MIME bytes, swaps recipients, subject and body, posts the result
 * and raises MailSent or MailSentError. GetAttachment, AttachmentList and SendMail all read the
 * stored mail, so a successful fetch must come first; GetAttachment also asks the user whether to
 * open or save one attachment.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using Lib = Brivevan.Cs.Lib;
using Fm = Brivevan.Cs.Mod.Form;

using MimeKit;

#endregion

namespace Brivevan.Cs.Mod.SwitchMail
{
    public class MailTransporter
    {
        #region Private Fields

        /// <summary>
        /// Tag passed to every log call made from this class.
        /// </summary>
        const string logId = "MailTransporter";
        /// <summary>
        /// Pieces joined in the constructor as Http + host + ":" + port + one of the handler paths.
        /// </summary>
        const string Http = "http://";
        const string Fetch = "/brivevan/reademailhandler/";
        const string Send = "/brivevan/sendemailhandler/";
        const string BetterFetch = "/brivevan/reademailthreadedhandler/";
        const string FetchURLTest = "http://10.10.15.11:47321/brivevan/reademailhandler/";
        string SendUrlTest = "http://10.10.15.11:47321/brivevan/sendemailhandler/";
        /// <summary>
        /// Host and port are stored as given and not checked; a malformed value makes the Uri
        /// constructor throw when a request is built, and the catch blocks report that through an
        /// error event.
        /// </summary>
        readonly string MailQueueHandlerHostName = "";
        readonly string MailQueueHandlerClientPort = "";
        string FetchUrl = "";
        string SendUrl = "";
        string BetterFecthUrl = "";
        /// <summary>
        /// Folder for the .mht copies of fetched mail. Each fetch deletes the files directly in it,
        /// but GetFiles is not recursive, so the Attachments subfolder below survives.
        /// </summary>
        string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Temp\Mail\";
        /// <summary>
        /// Folder for attachments opened from the dialog. Only DeleteTempAttachments empties it,
        /// and AttachmentTempPath keeps every opened file inside it.
        /// </summary>
        string attachmentpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Temp\Mail\Attachments\";
        /// <summary>
        /// Status description of the most recent HTTP response seen by a fetch. It becomes the
        /// error type when a fetch fails with a non-web exception, so it can still hold an earlier
        /// call's value.
        /// </summary>
        string laststatusdesc = "";
        /// <summary>
        /// Raw XML text of the last fetch response; cleared at the start of each fetch.
        /// </summary>
        string lastresultstring = "";

        const string mailfilename = "Mail";
        /// <summary>
        /// Bumped by MakeMailName on each successful fetch, so file names run Mail1.mht, Mail2.mht
        /// and so on; before any fetch CurrentMailname yields Mail0.mht.
        /// </summary>
        int mailcounter = 0;
        const string fileextension = ".mht";
        /// <summary>
        /// Name of the .mht file written by the latest successful fetch, computed from the counter
        /// without advancing it; after the third fetch it is Mail3.mht.
        /// </summary>
        public string CurrentMailname
        {
            get { return mailfilename + mailcounter.ToString() + fileextension; }
        }
        /// <summary>
        /// Advances the counter before building the name, so the first call returns Mail1.mht and
        /// the next Mail2.mht.
        /// </summary>
        private string MakeMailName()
        {
            mailcounter++;
            return mailfilename + mailcounter.ToString() + fileextension;
        }

        /// <summary>
        /// XML wrapper of the current mail as returned by the handler. Its MimeMessage bytes are
        /// the source for CloneMime, and its Queue and MessageId are copied into every send.
        /// </summary>
        SwitchMailMessage lastmailmessage;
        public SwitchMailMessage LastMailMessage
        {
            get { return lastmailmessage; }
        }
        /// <summary>
        /// Parsed form of those same bytes, read by GetAttachment and AttachmentList.
        /// </summary>
        MimeKit.MimeMessage lastmimemessage;
        public MimeKit.MimeMessage LastMimeMessage
        {
            get { return lastmimemessage; }
        }
        /// <summary>
        /// Raw reply text from the latest fetch. It is set even when the reply is then rejected for
        /// a wrong id, and it stays empty from FetchMail until the reply has been read.
        /// </summary>
        public string lastResultString
        {
            get { return lastresultstring; }
        }
        /// <summary>
        /// Captions and prompt for the open/save dialog in GetAttachment; Localize replaces them.
        /// </summary>
        private string OpenText = "Open";
        private string SaveText = "Save";
        private string CancelText = "Cancel";

        private string OpenSaveTitle = "Attachment options";
        private string OpenSaveNessage = "Do you want to open or save the attachment?";

        /// <summary>
        /// Message id of the request in flight. BetterFetchMail drops any reply whose id differs
        /// from it.
        /// </summary>
        private string LastMailIdToBeFetched = "";
        #endregion

        #region Events
        /// <summary>
        /// All four events are raised from inside the queued work item rather than from the
        /// FetchMail or SendMail call, so UI handlers cannot assume they run on the caller's
        /// thread.
        /// </summary>
        public event EventHandler MailFetched;
        public event EventHandler<MailErrorEventArgs> MailError;
        public event EventHandler MailSent;
        public event EventHandler<MailErrorEventArgs> MailSentError;
        #endregion

        #region Ctor
        /// <summary>
        /// Creates both temp folders up front (CreateDirectory does nothing if they exist) and
        /// builds the three handler URLs from host and port; nothing is sent yet.
        /// </summary>
        public MailTransporter(string mailQueueHandlerHostName, string mailQueueHandlerClientPort)
        {
            MailQueueHandlerHostName = mailQueueHandlerHostName;
            MailQueueHandlerClientPort = mailQueueHandlerClientPort;
            System.IO.Directory.CreateDirectory(path); // Create folder if it doesn't exist
            System.IO.Directory.CreateDirectory(attachmentpath); // Create folder if it doesn't exist
            FetchUrl = Http + MailQueueHandlerHostName + ":" + MailQueueHandlerClientPort + Fetch;
            SendUrl = Http + MailQueueHandlerHostName + ":" + MailQueueHandlerClientPort + Send;
            BetterFecthUrl = Http + MailQueueHandlerHostName + ":" + MailQueueHandlerClientPort + BetterFetch;
        }

        /// <summary>
        /// Replaces the dialog texts shown by GetAttachment; the five arguments map in order to the
        /// open, save and cancel button labels, the title and the prompt.
        /// </summary>
        public void Localize(string opentext, string savetext, string canceltext, string opensavetitle, string opensavemessage)
        {
            OpenText = opentext;
            SaveText = savetext;
            CancelText = canceltext;
            OpenSaveTitle = opensavetitle;
            OpenSaveNessage = opensavemessage;
        }


        #endregion

        // Sending

        #region SendMail
        public void SendMail(string subject, MimeEntity body, string to, string cc="", string bcc="")
        {
            // Packs the arguments for the worker and returns at once; the outcome arrives later
            // through MailSent or MailSentError. The worker splits cc and bcc, so passing null for
            // either ends in MailSentError.
            SendhMailObject mailobject = new SendhMailObject();
            mailobject.subject = subject;
            mailobject.body = body;
            mailobject.to = to;
            mailobject.cc = cc;
            mailobject.bcc = bcc;
            
            // SendMail(object) receives the packed object as its data argument when the pool runs
            // the work item.
            ThreadPool.QueueUserWorkItem(Lib.Data.WorkerWrapper.PrepareWaitCallBack(new WaitCallback(SendMail), mailobject));
        }
        /// <summary>
        /// Worker half of sending. It needs a prior successful fetch, since LastMailMessage is
        /// dereferenced first; without one, the NullReferenceException is caught and reported as
        /// MailSentError.
        /// </summary>
        public void SendMail(object data)
        {
            HttpWebResponse response = null;
            Stream rspStream = null;
            StreamReader reader = null;
            try
            {
                SendhMailObject mailobject = (SendhMailObject)data;
                SwitchMailMessage mailmessage = new SwitchMailMessage();
                // The request reuses the queue and id of the fetched mail; its Uid is left unset.
                mailmessage.Queue = LastMailMessage.Queue;
                mailmessage.MessageId = LastMailMessage.MessageId;
                // Starts from a fresh parse of the fetched bytes, so the fetched message's other
                // headers are kept while the edits below leave LastMimeMessage untouched.
                MimeMessage mime = CloneMime();
                // Space, comma and semicolon all separate addresses, and empty pieces are dropped,
                // so "a; b,,c" yields three mailboxes a, b and c, each with an empty display name.
                char[] charSeparators = new char[] { ' ', ',', ';' };

                List<MailboxAddress> to = new List<MailboxAddress>();
                foreach (string t in mailobject.to.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries))
                    to.Add(new MimeKit.MailboxAddress("", t));

                List<MailboxAddress> cc = new List<MailboxAddress>();
                foreach (string c in mailobject.cc.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries))
                    cc.Add(new MimeKit.MailboxAddress("", c));

                List<MailboxAddress> bcc = new List<MailboxAddress>();
                foreach (string b in mailobject.bcc.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries))
                    bcc.Add(new MimeKit.MailboxAddress("", b));

                // Each recipient list is cleared before adding, so none of the fetched message's
                // recipients carry over.
                mime.To.Clear();
                mime.To.AddRange(to);
                mime.Cc.Clear();
                mime.Cc.AddRange(cc);
                mime.Bcc.Clear();
                mime.Bcc.AddRange(bcc);

                // From is emptied rather than set, so the outgoing MIME carries no sender address
                // of its own.
                mime.From.Clear();
                mime.Subject = mailobject.subject;
                mime.Body = mailobject.body;

                // The whole MIME message is stored as bytes on the wrapper, which is then
                // XML-serialized as the request body.
                using (MemoryStream ms = new MemoryStream())
                {
                    mime.WriteTo(ms);
                    mailmessage.MimeMessage = ms.ToArray();
                }

                WebRequest request = WebRequest.Create(new Uri(SendUrl));
                XmlSerializer mailmessageSerializer = new XmlSerializer(typeof(SwitchMailMessage));

                Lib.Data.Log.LogOkLowLevel(logId, string.Format("Begin sending mail to MailQueueHandler: Subject: {0}, To: {1}, Cc: {2}, Bcc: {3}, Queue: {4}, MessageId: {5}", mailobject.subject, mailobject.to, mailobject.cc, mailobject.bcc, mailmessage.Queue, mailmessage.MessageId));
                byte[] buffer;
                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(stream))
                    {
                        mailmessageSerializer.Serialize(writer, mailmessage);
                        buffer = stream.ToArray();
                    }
                }
                request.Method = "POST";
                // Prefer application/xml
                request.ContentType = "application/xml"; // see http://www.iana.org/assignments/media-types/application/
                // ContentLength must equal the number of bytes written to the request stream
                // below.
                request.ContentLength = buffer.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                }
                // Get the recieved data.
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (rspStream = response.GetResponseStream())
                    {
                        if (rspStream != null)
                        {
                            // The reply body is read as UTF-16; a send does not change
                            // lastResultString.
                            using (reader = new StreamReader(rspStream, System.Text.Encoding.Unicode))
                            {
                                string lastresultstring = reader.ReadToEnd();
                            }
                        }
                        else
                        {
                            Lib.Data.Log.LogWarningLowLevel(logId, "SendMail failed du to response steam error");
                        }
                    }
                }

                Lib.Data.Log.LogOkLowLevel(logId, string.Format("Done sending mail to MailQueueHandler"));
                // MailSent is raised only after the whole response has been read without an
                // exception.
                if (MailSent != null)
                    MailSent(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                // Every failure, from a missing fetched mail to network errors, is reported with
                // the fixed type "Mail sent failed" and the exception message.
                Lib.Data.Log.LogExceptionLowLevel(logId, string.Format("Sending to MailQueueHandler failed:"), e);
                OnMailSentError("Mail sent failed", e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (rspStream != null)
                {
                    rspStream.Close();
                    rspStream.Dispose();
                }

                if (response != null)
                {
                    response.Close();
                }
            }
        }
        #endregion

        #region CloneMime
        /// <summary>
        /// Parses the stored bytes of lastmailmessage into a new MimeMessage, giving SendMail a
        /// copy independent of LastMimeMessage. It throws if no mail has been fetched.
        /// </summary>
        private MimeMessage CloneMime()
        {
            // Clone the mime on hand.
            MimeMessage cloned;
            using (MemoryStream stream = new MemoryStream(lastmailmessage.MimeMessage))
            {
                cloned = MimeMessage.Load(stream);
            }
            return cloned;
        }
        #endregion

        // Fetching
        
        #region FetchMail

        public void FetchMail(string queue, string messageId, uint uid)
        {
            // Clears the current mail synchronously, so LastMailMessage and LastMimeMessage read
            // null from here until MailFetched fires; the fetch itself runs in the queued
            // BetterFetchMail.
            lastresultstring = "";
            lastmailmessage = null;
            lastmimemessage = null;
            LastMailIdToBeFetched = "";
            SwitchMailMessage mailmessage = new SwitchMailMessage();
            mailmessage.Queue = queue;
            mailmessage.Uid = uid;
            mailmessage.MessageId = messageId;
            // Recorded before queueing so the worker can reject a reply for any other id; a second
            // FetchMail overwrites it, and a reply to the first call is then dropped.
            LastMailIdToBeFetched = messageId;
            ThreadPool.QueueUserWorkItem(Lib.Data.WorkerWrapper.PrepareWaitCallBack(new WaitCallback(BetterFetchMail), mailmessage));
        }
        #endregion

        #region BetterFetchMail

        /// <summary>
        /// Worker half of fetching: posts the request wrapper to the threaded handler URL and
        /// accepts the reply only when its MessageId equals LastMailIdToBeFetched.
        /// </summary>
        private void BetterFetchMail(object data)
        {
            HttpWebResponse response = null;
            Stream rspStream = null;
            StreamReader reader = null;
            TextReader sr = null;
            MemoryStream ms = null;

            try
            {
                // Data in the request
                SwitchMailMessage mailmessage = (SwitchMailMessage)data;
                lastresultstring = "";
                string resultstring = "";
                lastmailmessage = null;
                SwitchMailMessage test = null;
                lastmimemessage = null;

                // Empty the mail folder before a new message is fetched
                Array.ForEach(System.IO.Directory.GetFiles(path), System.IO.File.Delete);

                // Serialize message to be fetched into xml and add to request body
                XmlSerializer mailmessageSerializer = new XmlSerializer(typeof(SwitchMailMessage));
                byte[] buffer;
                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(stream))
                    {
                        mailmessageSerializer.Serialize(writer, mailmessage);
                        buffer = stream.ToArray();
                    }
                }
                // Prepare the web request
                WebRequest request = WebRequest.Create(new Uri(BetterFecthUrl));

                // Information to log
                Lib.Data.Log.LogOkLowLevel(logId, string.Format("Begin fetching mail from MailQueueHandler with Id: {0}, Url: {1}", mailmessage.Uid, BetterFecthUrl));

                //Set up the request
                request.Method = "POST";
                // Prefer application/xml
                request.ContentType = "application/xml"; // see http://www.iana.org/assignments/media-types/application/
                request.ContentLength = buffer.Length;

                // Set up stream for the request and write non-file content type data
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                }

                // Get the recieved data.
                bool success = false;
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (rspStream = response.GetResponseStream())
                    {
                        // The status description is captured before the body is read, so the
                        // generic catch can report it if parsing fails.
                        laststatusdesc = response.StatusDescription;
                        using (reader = new StreamReader(rspStream, System.Text.Encoding.UTF8))
                        {
                            // The reply is decoded as UTF-8, unlike the send reply, and kept raw
                            // in lastresultstring even if it is rejected below.
                            resultstring = reader.ReadToEnd();

                            lastresultstring = resultstring;

                            sr = new StringReader(lastresultstring);

                            using (sr)
                            {
                                // A reply that is not a SwitchMailMessage XML document throws here
                                // and ends in MailError, with the HTTP status description as its
                                // type.
                                test = (SwitchMailMessage)mailmessageSerializer.Deserialize(sr);
                                // Equals is called on the returned id, so a reply without a
                                // MessageId throws and is reported through MailError. On a
                                // mismatch nothing is stored and no event of any kind is raised;
                                // only a warning is logged.
                                if(test.MessageId.Equals(LastMailIdToBeFetched))
                                {
                                    lastmailmessage = test;
                                    // Parses the MIME bytes so attachments can later be read from
                                    // lastmimemessage.
                                    using (ms = new MemoryStream(lastmailmessage.MimeMessage))
                                    {
                                        lastmimemessage = MimeMessage.Load(ms);
                                    }
                                    success = true;
                                }
                                else
                                {
                                    Lib.Data.Log.LogWarningLowLevel(logId, string.Format("Mail fetched doesn't match LastMailToBeFetched ID:" + LastMailIdToBeFetched + " received mail for ID:" + test.MessageId));
                                }
                            }
                        }
                    }
                }

                // success is set only inside the id match, so a mismatched reply skips both the
                // .mht file and MailFetched.
                if (success)
                {
                    // Writes the mail under path with the next counter name, for example
                    // Mail4.mht; CurrentMailname then reports that same name.
                    lastmimemessage.WriteTo(path + MakeMailName());

                    Lib.Data.Log.LogOkLowLevel(logId, string.Format("Done fetching mail from MailQueueHandler"));
                    if (lastmailmessage != null && !string.IsNullOrEmpty(lastresultstring))
                        OnMailFetched();
                }
            }
            catch (WebException we)
            {
                // Web failures report the WebException status name, such as Timeout or
                // ProtocolError, as the error type; the error response is closed to release its
                // connection.
                Lib.Data.Log.LogExceptionLowLevel(logId, string.Format("Fetching mail from MailQueueHandler failed: {0}", we.Status), we);
                if (we.Response != null)
                    we.Response.Close();
                OnMailError(we.Status.ToString(), we.Message);
            }
            catch (Exception e)
            {
                // Other failures use the last HTTP status description as the type, which comes
                // from an earlier request if this one failed before a response arrived.
                Lib.Data.Log.LogExceptionLowLevel(logId, string.Format("Fetching mail from MailQueueHandler failed: {0}", laststatusdesc), e);
                OnMailError(laststatusdesc, e.Message);
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }

                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (rspStream != null)
                {
                    rspStream.Close();
                    rspStream.Dispose();
                }

                if (response != null)
                {
                    response.Close();
                }
            }
        }
        #endregion

        #region GetAttachment

        /// <summary>
        /// Resolves a file name under the attachment folder and throws InvalidOperationException
        /// unless the result lies strictly inside it. With "..\x.txt" the full path lands in the
        /// parent folder and fails the prefix test; an empty name resolves to the folder itself and
        /// fails the length test; a rooted name replaces the base in Path.Combine and fails too.
        /// </summary>
        private string AttachmentTempPath(string saveFilename)
        {
            string basePath = Path.GetFullPath(attachmentpath);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, saveFilename));
            if (fullPath.Length <= basePath.Length || !fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Attachment file name is outside the attachment folder: " + saveFilename);
            return fullPath;
        }

        /// <summary>
        /// Finds one attachment of the current mail by original name and occurrence index, asks
        /// whether to open or save it, and writes it out. It must run where WinForms dialogs can be
        /// shown and needs a fetched mail; all errors, including a rejected temp path, are only
        /// logged.
        /// </summary>
        internal void GetAttachment(AttachmentBlob attachmentblob)
        {
            try
            {
                int count = 0;
                // Among attachments with leaf MIME content, count only counts those whose FileName
                // matches, so with two parts named report.pdf an Index of 1 selects the second.
                foreach (MimePart attachment in lastmimemessage.Attachments.OfType<MimePart>())
                {
                    if (attachment.FileName == attachmentblob.OriginalName)
                    {
                        if (count == attachmentblob.Index)
                        {
                            // Yes opens, No saves, and Cancel or closing the dialog does nothing;
                            // the button labels come from Localize.
                            var DlgAttOptions = new Fm.MdiMessageBoxDialog(OpenSaveNessage, OpenSaveTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, OpenText, SaveText, CancelText);
                            System.Windows.Forms.DialogResult result = DlgAttOptions.ShowDialog();


                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Opening writes the decoded content into the attachment folder,
                                // replacing a file of the same name, and hands it to the shell,
                                // which starts the program registered for its extension.
                                var fileName = AttachmentTempPath(attachmentblob.SaveFilename);

                                using (var stream = File.Create(fileName))
                                {
                                    attachment.Content.DecodeTo(stream);
                                }
                                System.Diagnostics.Process.Start(fileName);
                            }
                            else if (result == System.Windows.Forms.DialogResult.No)
                            {
                                System.Windows.Forms.SaveFileDialog savedlg = new System.Windows.Forms.SaveFileDialog();
                                savedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                savedlg.RestoreDirectory = true;
                                savedlg.FileName = attachmentblob.SaveFilename;

                                // The filter is built from the text after the last dot only when
                                // that dot is past the first character and not last: "report.pdf"
                                // gives "pdf|*.pdf", while ".profile" or "notes." leave the filter
                                // unset.
                                int pos = attachmentblob.SaveFilename.LastIndexOf(".");
                                if (pos > 0 && pos != attachmentblob.SaveFilename.Length - 1)
                                {
                                    string ext = attachmentblob.SaveFilename.Substring(pos + 1);
                                    savedlg.Filter = ext + "|*." + ext;
                                }

                                if (savedlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The user's chosen path is used as is; File.Create replaces
                                    // an existing file there.
                                    using (var stream = File.Create(savedlg.FileName))
                                    {
                                        attachment.Content.DecodeTo(stream);
                                    }
                                }
                            }
                            count++;
                        }
                        else
                            count++;
                    }
                }

                // Attached messages are matched separately, comparing their Message-Id against
                // OriginalName, with a fresh count.
                count = 0;
                foreach (MessagePart attachment in lastmimemessage.Attachments.OfType<MessagePart>())
                {
                    // Here count advances for every attached message whether or not the id
                    // matches, so Index is the position among all attached messages.
                    if (attachment.Message.MessageId == attachmentblob.OriginalName && attachmentblob.Index == count)
                    {
                        var DlgAttOptions = new Fm.MdiMessageBoxDialog(OpenSaveNessage, OpenSaveTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, OpenText, SaveText, CancelText);
                        System.Windows.Forms.DialogResult result = DlgAttOptions.ShowDialog();

                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            var fileName = AttachmentTempPath(attachmentblob.SaveFilename);

                            using (var stream = File.Create(fileName))
                            {
                                // An attached message is written whole in MIME form rather than
                                // decoded.
                                attachment.Message.WriteTo(stream);
                            }
                            System.Diagnostics.Process.Start(fileName);
                        }
                        else if (result == System.Windows.Forms.DialogResult.No)
                        {
                            System.Windows.Forms.SaveFileDialog savedlg = new System.Windows.Forms.SaveFileDialog();
                            savedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            savedlg.RestoreDirectory = true;
                            savedlg.FileName = attachmentblob.SaveFilename;

                            int pos = attachmentblob.SaveFilename.LastIndexOf(".");
                            if (pos > 0 && pos != attachmentblob.SaveFilename.Length - 1)
                            {
                                string ext = attachmentblob.SaveFilename.Substring(pos + 1);
                                savedlg.Filter = ext + "|*." + ext;
                            }

                            if (savedlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                using (var stream = File.Create(savedlg.FileName))
                                {
                                    attachment.Message.WriteTo(stream);
                                }
                            }
                        }
                        count++;
                    }
                    else
                        count++;
                }
            }
            catch (Exception e)
            {
                Lib.Data.Log.LogExceptionTopLevel(logId, string.Format("Failed to open/save attachment."), e);
            }

        }

        /// <summary>
        /// Deletes the files directly in the attachment folder. A file still held open, for example
        /// by a program started from GetAttachment, makes File.Delete throw, and Array.ForEach
        /// stops there, leaving the remaining files for a later call.
        /// </summary>
        public void DeleteTempAttachments()
        {
            try
            { 
                Array.ForEach(System.IO.Directory.GetFiles(attachmentpath), System.IO.File.Delete);
            }
            catch (Exception e)
            {
                Lib.Data.Log.LogExceptionTopLevel(logId, string.Format("Failed to open/save attachment."), e);
            }
        }
        #endregion

        #region AttachmentList
        /// <summary>
        /// Returns the file names of the current mail's attachments in order, casting each
        /// attachment to MimePart.
        /// </summary>
        private List<string> AttachmentList()
        {
            List<string> Attachments = new List<string>();
            foreach (MimePart attachment in lastmimemessage.Attachments)
            {
                Attachments.Add(attachment.FileName);
            }

            return Attachments;
        }
        #endregion


        #region Event Methods

        /// <summary>
        /// Each event helper checks for subscribers first, so raising an event with none attached
        /// does nothing.
        /// </summary>
        private void OnMailFetched()
        {
            if (MailFetched != null)
                MailFetched(this, EventArgs.Empty);
        }

        private void OnMailError(string errortype, string errordesc)
        {
            if (MailError != null)
                MailError(this, new MailErrorEventArgs(errortype, errordesc));
        }
        private void OnMailSentError(string errortype, string errordesc)
        {
            if (MailSentError != null)
                MailSentError(this, new MailErrorEventArgs(errortype, errordesc));
        }
        #endregion

        /// <summary>
        /// Fetch variant that posts to FetchUrl. It follows the same steps as BetterFetchMail but
        /// without the message-id check, so any reply that deserializes becomes the current mail.
        /// </summary>
        private void FetchMail(object data)
        {
            HttpWebResponse response = null;
            Stream rspStream = null;
            StreamReader reader = null;
            TextReader sr = null;
            MemoryStream ms = null;

            try
            {
                // Data in the request
                SwitchMailMessage mailmessage = (SwitchMailMessage)data;
                lastresultstring = "";
                lastmailmessage = null;
                lastmimemessage = null;

                // Empty the mail folder before a new message is fetched
                Array.ForEach(System.IO.Directory.GetFiles(path), System.IO.File.Delete);

                // Serialize message to be fetched into xml and add to request body
                XmlSerializer mailmessageSerializer = new XmlSerializer(typeof(SwitchMailMessage));
                byte[] buffer;
                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(stream))
                    {
                        mailmessageSerializer.Serialize(writer, mailmessage);
                        buffer = stream.ToArray();
                    }
                }
                // Prepare the web request
                WebRequest request = WebRequest.Create(new Uri(FetchUrl));

                // Information to log
                Lib.Data.Log.LogOkLowLevel(logId, string.Format("Begin fetching mail from MailQueueHandler with Id: {0}", mailmessage.MessageId));

                //Set up the request
                request.Method = "POST";
                // Prefer application/xml
                request.ContentType = "application/xml"; // see http://www.iana.org/assignments/media-types/application/
                request.ContentLength = buffer.Length;

                // Set up stream for the request and write non-file content type data
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                }

                // Get the recieved data.
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (rspStream = response.GetResponseStream())
                    {
                        laststatusdesc = response.StatusDescription;
                        using (reader = new StreamReader(rspStream, System.Text.Encoding.UTF8))
                        {
                            lastresultstring = reader.ReadToEnd();

                            sr = new StringReader(lastresultstring);


                            using (sr)
                            {
                                // Whatever wrapper the handler returns is stored directly;
                                // LastMailIdToBeFetched is neither read nor set here.
                                lastmailmessage = (SwitchMailMessage)mailmessageSerializer.Deserialize(sr);
                                using (ms = new MemoryStream(lastmailmessage.MimeMessage))
                                {
                                    lastmimemessage = MimeMessage.Load(ms);
                                }
                            }
                        }
                    }
                }

                // Reached only if parsing succeeded, since any earlier exception jumps to the
                // catch blocks; it advances the counter like BetterFetchMail.
                lastmimemessage.WriteTo(path + MakeMailName());

                Lib.Data.Log.LogOkLowLevel(logId, string.Format("Done fetching mail from MailQueueHandler"));
                if (lastmailmessage != null && !string.IsNullOrEmpty(lastresultstring))
                    OnMailFetched();
            }
            catch (WebException we)
            {
                Lib.Data.Log.LogExceptionLowLevel(logId, string.Format("Fetching mail from MailQueueHandler failed: {0}", we.Status), we);
                if (we.Response != null)
                    we.Response.Close();
                OnMailError(we.Status.ToString(), we.Message);
            }
            catch (Exception e)
            {
                Lib.Data.Log.LogExceptionLowLevel(logId, string.Format("Fetching mail from MailQueueHandler failed: {0}", laststatusdesc), e);
                OnMailError(laststatusdesc, e.Message);
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }

                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (rspStream != null)
                {
                    rspStream.Close();
                    rspStream.Dispose();
                }

                if (response != null)
                {
                    response.Close();
                }
            }
        }
    }
}
