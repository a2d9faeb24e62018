/*
 * Adds e-mail sending to the shared message form. Init creates a SendMail transmitter, registers
 * it on the form and turns its Send event into a MailTask run by the background scheduler. The
 * form opens from three places: an Actions menu item bound to the e-mail shortcut, a send-message
 * entry added to the user grid's context menu, and a failed background run for the current
 * message, which also shows the failure text. None of this is set up when the active mail client
 * cannot send memos.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components {
	internal class cSendMail :
			FeatureComponent<SendMail> {
		private MailClient client;
		private BackgroundScheduler scheduler;
		private LanguageConfig langconf;
		private Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider sendMessage;
		private MessageForm form;
		private KeyActionCollection emailshortcut;
		private PhoneMessageConfig config;
		private ZUserColumn userColumn;
		private IGant<Mod.User.User> gant;

		public cSendMail()
			: base(FeatureLicense.Time) {
			RequireFeatureComponent<MessageForm, cMessageForm>();
			RequireFeatureComponent<MailClient, Mail.Components.cMailClient>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireFeatureComponent<BackgroundScheduler, MainForm.Components.cBackgroundScheduler>();
			RequireFeatureComponent<ZUserColumn, User.Components.cZUserColumn>();
			RequireFeatureComponent<MailClientConfig, Mail.Components.cMailClientConfig>();
			RequireFeatureComponent<PhoneMessageConfig, cPhoneMessageConfig>();
			RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
			RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
			RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
			RequireBackendComponent<Mod.User.UserBaseProvider, User.Components.cUserBaseProvider>();
			RequireFeatureComponent<ContactCardControl, cContactCardWindow>();
		}

		/// <summary>
		/// True when the active mail client reports that it cannot send memos, so the menu, context
		/// menu and scheduler wiring in Init are skipped.
		/// </summary>
		protected override bool AbortInit {
			get {
				return !GetArgument<MailClient>().Active.CanSendMemo;
			}
		}

		protected override void Init(out SendMail data) {
			form = GetArgument<MessageForm>();
			scheduler = GetArgument<BackgroundScheduler>();
			client = GetArgument<MailClient>();
			langconf = GetArgument<LanguageConfig>();
			ZydeskForm mainform = GetArgument<IZydeskForm>() as ZydeskForm;
			userColumn = GetArgument<ZUserColumn>();
			gant = GetArgument<IGant<Mod.User.User>>();
			emailshortcut = GetArgument<PhoneMessageConfig>().Shortcuts.Email;
			ContactCardControl contactCardControl = GetArgument<ContactCardControl>();

			data = new SendMail(langconf, userColumn, contactCardControl, form);
			form.RegisterTransmitter(data);
			data.Send += new EventHandler(data_Send);

			config = GetArgument<PhoneMessageConfig>();
			// Item id "actions_send_email" sits in the communications shortcut group and is
			// labelled with the send-message text plus "...". It is bound to the e-mail shortcut
			// from PhoneMessageConfig.
			sendMessage = new Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider("actions_send_email", langconf.EntryString(LanguageIdentifiers.shortcutgroup_communications), langconf.EntryString(LanguageIdentifiers.messagebox_send_message) + "...", null, emailshortcut);
			sendMessage.CheckedChanged += new EventHandler(sendMessage_CheckedChanged);

			// Extended Menu Action
			ExtendedToolStripSeparator tsMenuActionsMessagesSeperator = new ExtendedToolStripSeparator("actions_send_message_separator", "Send message separator");

			mainform.RegisterToolStripMenuItems(MenuStripPath.Actions, new Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem[] { sendMessage.ToToolStripMenuItem(), tsMenuActionsMessagesSeperator }, MenuStripItemPosition.UPPER);
			gant.GridContextMenuStripOpening += new Brivevan.Cs.Lib.Windows.Forms.GridContextMenuStripOpeningEventHandler<Mod.User.User>(gant_GridContextMenuStripOpening);
			scheduler.runFailed += new BackgroundScheduler.runFailedEventHandler(scheduler_runFailed);


			// Applying configuration may change the shortcut keys, so the tooltip is rebuilt from
			// emailshortcut after each apply.
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += (s, e) => {
				sendMessage.UpdateTooltipShortcut(emailshortcut);
			};
		}

		/// <summary>
		/// Compares the failed run's EventID with TData.Message, which is the value data_Send
		/// passes as the third MailTask argument. Only a match reopens the form and shows the
		/// failure Description in an always-on-top dialog.
		/// </summary>
		void scheduler_runFailed(object sender, BackgroundScheduler.RunFailedEventArgs runFailedEventArgs) {
			if (runFailedEventArgs.EventID == this.TData.Message) {
				ShowForm(this, EventArgs.Empty);
				MessageDialog dialog = new MessageDialog();
				dialog.AlwaysOnTop();
				dialog.Show(runFailedEventArgs.Description, runFailedEventArgs.EventID);
			}
		}

		/// <summary>
		/// Calls from other threads are re-posted with BeginInvoke so that the form is shown on its
		/// UI thread. There, form.Show is bracketed by SaveMailSettings and RestoreMailSettings on
		/// the transmitter.
		/// </summary>
		private void ShowForm(object sender, EventArgs e) {
			if (form.InvokeRequired) {
				form.BeginInvoke(new System.EventHandler(this.ShowForm), sender, e);
			} else {
				TData.SaveMailSettings();
				form.Show(TData);
				TData.RestoreMailSettings();
			}
		}

		private class MessageDialog : Brivevan.Cs.Lib.Windows.Forms.MdiForm {
			public MessageDialog() {
			}

			public void Show(string desc, string message) {
				MessageBox.Show(desc, message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Checked works as a one-shot trigger. When it turns true, the form is shown and Checked
		/// is reset to false. That reset raises this handler again with Checked false, and the
		/// second call does nothing.
		/// </summary>
		private void sendMessage_CheckedChanged(object sender, EventArgs e) {
			if (sendMessage.Checked) {
				if (form.InvokeRequired) {
					form.BeginInvoke(new System.EventHandler(this.sendMessage_CheckedChanged), sender, e);
				} else {
					form.Show(TData);
					sendMessage.Checked = false;
				}
			}
		}

		/// <summary>
		/// The entry is added only when the grid's last selected user exists and is not a group. A
		/// separator goes in first only if the menu already has items, so the menu never starts
		/// with one.
		/// </summary>
		private void gant_GridContextMenuStripOpening(object sender, Brivevan.Cs.Lib.Windows.Forms.GridContextMenuStripOpeningEventArgs<Mod.User.User> e) {
			Mod.User.User user = gant?.LastSelected;
			if (null != user && user.TypeName != UsrTypeName.GROUP) {
				if (e.Items.Count > 0)
					e.Items.Add(new ToolStripSeparator());

				ToolStripMenuItem item = new ToolStripMenuItem(langconf.EntryString(LanguageIdentifiers.messagebox_send_message), null, DisplayMessageForm);
				e.Items.Add(item);
			}
		}

		private void DisplayMessageForm(object sender, EventArgs e) {
			if (!form.Visible) {
				form.Show(TData);
			}
		}

		private void data_Send(Object sender, EventArgs e) {
			Log.LogOkTopLevel("E-Mail", "Send mail requested");
			// To and Cc are each passed twice. The third argument, the message text, is what
			// scheduler_runFailed later matches against.
			scheduler.RunTask(new MailTask(client, langconf, TData.Message, langconf.EntryString(LanguageIdentifiers.mailform_status_sending_mail), TData.To, TData.To, TData.Cc, TData.Cc, TData.Subject, TData.Message, TData.Attachment));
		}
	}
}
