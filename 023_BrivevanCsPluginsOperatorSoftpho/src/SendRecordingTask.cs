/*
 * A background task that mails a finished call recording. The recording receivers get the zip
 * attached; the notification receivers get the same subject and text without it.
 */
using Ionic.Zip;
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Plugins.OperatorSoftphone {
internal class SendRecordingTask : BackgroundTask {
    private string userMessage;
    private string title;
    private string filePath;
    private string recordingReceiver;
    private string notificationReceiver;
    IMailClient mailClient;

    public SendRecordingTask(string recordingReceiver, string notificationReceiver, string userMessage, string title, string statusbarText, string filePath, IMailClient mailClient)
        : base("sendRecording", statusbarText)
    {
        this.userMessage = userMessage;
        // Makes the base task show a warning if the run fails.
        showwarning = true;
        this.title = title;
        this.filePath = filePath;
        this.mailClient = mailClient;
        this.recordingReceiver = recordingReceiver;
        this.notificationReceiver = notificationReceiver;
    }

    public override void RunTask()
    {
        // Each receiver string is a comma-separated list, and an empty or null list skips that
        // mail entirely. For example, "anna, bo" becomes two person items, "anna" and "bo".
        if (!string.IsNullOrEmpty(recordingReceiver))
        {
            string[] recordingReceivers = recordingReceiver.Split(',');
            IMailItem[] receivers = new IMailItem[recordingReceivers.Length];
            for (int i = 0; i < receivers.Length; i++)
            {
                string user = recordingReceivers[i].Trim();
                receivers[i] = new MailItem(user, UsrTypeName.Person, user);
            }
            // Only this call passes filePath, so only recording receivers get the zip attached.
            mailClient.SendMemo(receivers, title, userMessage, filePath);
        }

        if (!string.IsNullOrEmpty(notificationReceiver))
        {
            string[] notificationReceivers = notificationReceiver.Split(',');
            IMailItem[] receivers = new IMailItem[notificationReceivers.Length];
            for (int i = 0; i < receivers.Length; i++)
            {
                string user = notificationReceivers[i].Trim();
                receivers[i] = new MailItem(user, UsrTypeName.Person, user);
            }
            // Notification receivers get the same subject and message but no attachment.
            mailClient.SendMemo(receivers, title, userMessage);
        }
    }
}
}
