/*
 * Packs the Brivevan roaming application data folder into a zip at the path from
 * ErrorReporting.GetTempErrorFile and sends it with the report text through the active mail
 * client. If the client can create a memo, the memo is created with the zip attached; otherwise,
 * when no recipient address is set, the user is asked for one and the memo is sent. Mail-client
 * errors, and IOExceptions inside the send block, are logged and shown in a message box naming the
 * zip path, which stays on disk.
 */
using System;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using System.IO;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;
using Ionic.Zip;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    using File = System.IO.File;
    /// <summary>
    /// Zips the application data folder and sends it as an error report
    /// </summary>
    internal class ErrorReportingTask : BackgroundTask
    {
        private const string logId = "ErrorReportingTask";

        private MailClient mailClient;
        private string subject;
        private string message;

        private string dialogMailAdrTitle;
        private string dialogMailAdrLabel;
        private string dialogMailAdrOk;
        private string dialogMailAdrCancel;

        /// <summary>
        /// Constructor of the task, with test fulfilling the taskid and description requirements of the background scheduler
        /// </summary>
        /// <param name="mailClient"></param>
        /// <param name="subject"></param>
        /// <param name="message"></param>
        public ErrorReportingTask(MailClient mailClient
            , string subject
            , string message
            , string taskid
            , string description
            , string dialogMailAdrTitle
            , string dialogMailAdrLabel
            , string dialogMailAdrOk
            , string dialogMailAdrCancel)
            : base(taskid, description)
        {
            // showprogress, timesestimate and maxtime are BackgroundTask fields; the limit is set
            // to twice the estimate, 40000 against 20000.
            this.showprogress = true;
            this.timesestimate = 20000;
            this.maxtime = 40000;

            this.mailClient = mailClient;
            this.subject = subject;
            this.message = message;

            this.dialogMailAdrTitle = dialogMailAdrTitle;
            this.dialogMailAdrLabel = dialogMailAdrLabel;
            this.dialogMailAdrOk = dialogMailAdrOk;
            this.dialogMailAdrCancel = dialogMailAdrCancel;
        }

        /// <summary>
        /// Worker!
        /// </summary>
        public override void RunTask()
        {
            string debugFile = ErrorReporting.GetTempErrorFile();

            // Removing the previous report first means the ZipFile created next starts empty
            // instead of reading and extending an old archive at the same path.
            File.Delete(debugFile);

            ZipFile zip = new ZipFile(debugFile); 

            // The whole Brivevan folder under roaming application data is packed, including
            // subfolders.
            zip.AddDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Brivevan");

            //Removing recordings cause they are big, but not needed
            zip.RemoveSelectedEntries("Zydesk\\recordings/*");

            // Save writes the archive to debugFile; it must finish before the memo calls below,
            // which attach that file by path.
            zip.Save();


            // A single recipient slot is prepared as a contact card with empty strings; the
            // address prompt below may replace it.
            IMailItem[] attachedUsers = new IMailItem[1];
            attachedUsers.SetValue(new MailItem("", UsrTypeName.Contactcard, ""), 0);


            try
            {
                // Starts as ok, so a path that sends nothing, such as a cancelled address dialog,
                // reaches the success log at the end.
                Error result = new Error(Error.Code.ok);
                // CreateMemo is used whenever the active client supports it, without asking for an
                // address.
                if (this.mailClient.Active.CanCreateMemo)
                {
                    result = this.mailClient.Active.CreateMemo(attachedUsers, subject, message, debugFile);
                }
                else if (attachedUsers.Count() > 0)
                {
                    // noAdr stays true only if every recipient's MailAddress is null or empty.
                    bool noAdr = true;
                    foreach (IMailItem user in attachedUsers)
                    {
                        if (!string.IsNullOrEmpty(user.MailAddress))
                        {
                            noAdr = false;
                            break;
                        }
                    }

                    if (noAdr)
                    {
                        // The prompt is kept above other windows and centred, then relabelled with
                        // the localized strings passed from ErrorReporting.
                        MailAdrForm mdiMailAdrForm = new MailAdrForm();
                        mdiMailAdrForm.AlwaysOnTop();
                        mdiMailAdrForm.InvokeCenterToScreen();

                        mdiMailAdrForm.Localize(dialogMailAdrTitle, dialogMailAdrLabel, dialogMailAdrOk, dialogMailAdrCancel);

                        // Show dialog
                        bool dialogOK = mdiMailAdrForm.ShowDialog() == System.Windows.Forms.DialogResult.OK;

                        // On Cancel or the header close button nothing is sent and result keeps
                        // its ok code.
                        if (dialogOK)
                        {
                            string mailAddress = mdiMailAdrForm.MailAdr;
                            // The typed text goes into both the first and third MailItem
                            // arguments, replacing the empty placeholder at index 0.
                            attachedUsers.SetValue(new MailItem(mailAddress, UsrTypeName.Contactcard, mailAddress), 0);
                            Log.LogOkLowLevel(logId, string.Format("Sending error report to: {0}", mailAddress));
                            result = mailClient.Active.SendMemo(attachedUsers, subject, message, debugFile);
                        }
                    }
                }
                else
                {
                    result = this.mailClient.Active.SendMemo(attachedUsers, subject, message, debugFile);
                }

                // Any non-ok code is logged and shown with the error text; the zip is left at
                // debugFile so the user can find it.
                if (result.ErrorCode != Error.Code.ok)
                {
                    Log.LogErrorLowLevel(logId, "Error sending error report: " + result.ToString());
                    string note = "Sending error report failed with the error below. Debug information can temporarily be found at: " + debugFile + Environment.NewLine + result.ToString();
                    Brivevan.Cs.Mod.Form.MdiMessageBox.Show(note, "Error");
                    return;
                }
            }
            catch(IOException e)
            {
                Log.LogExceptionLowLevel(logId, "Error sending error report", e);
                string note = "Sending error report failed. Debug information can temporarily be found at: " + debugFile;
                Brivevan.Cs.Mod.Form.MdiMessageBox.Show(note, "Error");
                return;
            }

            Log.LogOkTopLevel(logId, "Error report away!");
        }
    }
}
