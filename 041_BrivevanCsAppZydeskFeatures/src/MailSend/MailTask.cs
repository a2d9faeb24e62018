using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
	/// <summary>
	/// Mailtask that can be added to a taskqueue. Sends an email using the configured email client.
	/// </summary>
	public class MailTask : BackgroundTask
	{
		private MailClient client;

		private List<string> to;
		private List<string> toMailAddress;
		private List<string> cc;
		private List<string> ccMailAddress;
		private string subject;
		private string message;
		private Language.Config.LanguageConfig langconf;

		string attachment;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="client">The Mail client that shall be used to send the message.</param>
		/// <param name="taskid">The id of the task</param>
		/// <param name="description">The description of the task</param>
		/// <param name="to">The people to send to</param>
		/// <param name="cc">The people to copy to</param>
		/// <param name="subject">The subject of the mail</param>
		/// <param name="message">The message of the mail</param>
		public MailTask(MailClient client, Language.Config.LanguageConfig langconf, string taskid, string description, IEnumerable<string> to, IEnumerable<string> toMailAddresses , IEnumerable<string> cc, IEnumerable<string> ccMailAddress, string subject, string message, string attachment)
			: base(taskid, description)
		{
			this.langconf = langconf;

			// Shows progress and reports warnings instead of showing them; the estimate is 10000
			// and the limit 60000 in the base task's units.
			showprogress = true;
			showwarning = false;
			sendwarning = true;
			timesestimate = 10000;
			maxtime = 60000;
			// The input sequences are copied, so later changes by the caller do not affect the
			// send.
			this.to = new List<string>(to);
			this.toMailAddress = new List<string>(toMailAddresses);
			this.cc = new List<string>(cc);
			this.ccMailAddress = new List<string>(ccMailAddress);
			this.subject = subject;
			this.message = message;
			this.client = client;
			this.attachment = attachment;
		}

		/// <summary>
		/// Sends an email message 
		/// </summary>
		public override void RunTask()
		{
			Brivevan.Cs.Lib.Data.Log.LogOkTopLevel(this.GetType().Name, "Sending Email");

			// Names and addresses are paired by position; both lists must be the same length and
			// in the same order.
			var toAddressEnumerator = toMailAddress.GetEnumerator();
			List<IMailItem> mailitemTo = new List<IMailItem>();
			foreach (string name in to)
			{
				toAddressEnumerator.MoveNext();
				mailitemTo.Add(new MailItem(name, UsrTypeName.SmtpDefault, toAddressEnumerator.Current));
			}

			toAddressEnumerator = ccMailAddress.GetEnumerator();
			List<IMailItem> mailitemCc = new List<IMailItem>();
			foreach (string name in cc)
			{
				toAddressEnumerator.MoveNext();
				mailitemCc.Add(new MailItem(name, UsrTypeName.SmtpDefault, toAddressEnumerator.Current));
			}

			Error mailStatus = null;
			// Retries until the send succeeds or the user cancels, so this task blocks while the
			// dialog is open.
			while (mailStatus == null || mailStatus != Error.None)
			{
				// With an attachment the overload that also takes the file is used; both send the
				// copy list.
				mailStatus = string.IsNullOrEmpty(attachment) ?
					client.Active.SendMemo(mailitemTo, mailitemCc, subject, message) :
					client.Active.SendMemo(mailitemTo, mailitemCc, subject, message, attachment);

				if (mailStatus != Error.None)
				{
						
					if (mailStatus.Exception != null)
					{
						Brivevan.Cs.Lib.Data.Log.LogExceptionMiddleLevel(this.GetType().Name, mailStatus.ToString(), mailStatus.Exception);
					}
					else
					{
						Brivevan.Cs.Lib.Data.Log.LogWarningMiddleLevel(this.GetType().Name, mailStatus.ToString());
					}
					string tempString = "";
					// Details are appended only when an error code is set; otherwise the user sees
					// just the localized text.
					if (mailStatus.ErrorCode != Error.Code.None)
					{
						tempString = Environment.NewLine + "Code: " + mailStatus.ErrorCode.ToString();
						if (!string.IsNullOrEmpty(mailStatus.Message))
						{
							tempString += ": " + mailStatus.Message;
						}
						if (mailStatus.Exception != null && !string.IsNullOrEmpty(mailStatus.Exception.Message))
						{
							tempString += Environment.NewLine + "Exception: " + mailStatus.Exception.Message.ToString();
						}
					}

					// Any answer except Retry, including closing the dialog, abandons the mail.
					if (Brivevan.Cs.Mod.Form.MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.phonemessage_error_could_not_send_phone_message_do_you_need_to_open_your_mail_client) + tempString, langconf.EntryString(LanguageIdentifiers.error), MessageBoxButtons.RetryCancel, "", 0, 0) != DialogResult.Retry)
					{
						// Logg failure and exit.
						Brivevan.Cs.Lib.Data.Log.LogWarningTopLevel(this.GetType().Name, "Aborted sending email");
						return;
					}
				}
			}
			// Logg success.
			Brivevan.Cs.Lib.Data.Log.LogOkTopLevel(this.GetType().Name, "Sending Email succeeded");
		}
	}
}
