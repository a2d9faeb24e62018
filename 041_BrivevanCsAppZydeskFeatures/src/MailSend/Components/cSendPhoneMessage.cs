/*
 * Adds phone messages as a transmitter on the shared message form. Init creates a SendPhoneMessage
 * from the language settings, the user column and the user base provider, then registers it on the
 * form. Each Send event is turned into a PhoneMessageTask run by the background scheduler, as long
 * as a recipient is filled in.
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
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components {
	internal class cSendPhoneMessage :
			FeatureComponent<SendPhoneMessage> {
		private MailClient client;
		private BackgroundScheduler scheduler;
		private LanguageConfig langconf;


		public cSendPhoneMessage()
			: base(FeatureLicense.Time) {
			RequireFeatureComponent<MessageForm, cMessageForm>();
			RequireFeatureComponent<MailClient, Mail.Components.cMailClient>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireFeatureComponent<BackgroundScheduler, MainForm.Components.cBackgroundScheduler>();
			RequireFeatureComponent<ZUserColumn, User.Components.cZUserColumn>();
			RequireFeatureComponent<SendMail, cSendMail>();
			RequireBackendComponent<Mod.User.UserBaseProvider, User.Components.cUserBaseProvider>();
			RequireFeatureComponent<MailClientConfig, cMailClientConfig>();

		}

		/// <summary>
		/// Init is aborted when the configured mail client terminal is voicemail.
		/// </summary>
		protected override bool AbortInit {
			get {
				MailClientConfig config = GetArgument<MailClientConfig>();
				// A missing config or an empty Terminal.Value yields false, so init goes on. Only
				// a present value equal to VOICEMAIL aborts.
				if (null != config && null != config.Current.Terminal.Value && config.Current.Terminal.Value.Value == MailsClients.VOICEMAIL)
					return true;

				return false;
			}
		}

		protected override void Init(out SendPhoneMessage data) {
			MessageForm form = GetArgument<MessageForm>();
			scheduler = GetArgument<BackgroundScheduler>();
			client = GetArgument<MailClient>();
			ZUserColumn userColumn = GetArgument<ZUserColumn>();
			langconf = GetArgument<LanguageConfig>();
			Mod.User.UserBaseProvider userBaseProvider = GetArgument<Mod.User.UserBaseProvider>();

			data = new SendPhoneMessage(langconf, userColumn, userBaseProvider);
			form.RegisterTransmitter(data);
			data.Send += new EventHandler(data_Send);
		}

		/// <summary>
		/// A recipient that is empty or only whitespace, such as "  ", trims to length 0, and the
		/// send is dropped without a task. SendTo must not be null, since Trim is called on it
		/// directly.
		/// </summary>
		private void data_Send(Object sender, EventArgs e) {
			if (TData.SendTo.Trim().Length == 0)
				return;

			// The task takes the form fields as they are at this moment: recipient, PhoneCaller,
			// Of, phone number, the result of ToReasons(), subject and message. It also gets the
			// mail client and the language settings.
			BackgroundTask task = new PhoneMessageTask(TData.SendTo, TData.PhoneCaller, TData.Of, TData.PhoneNumber, TData.ToReasons(), TData.Subject, TData.Message, client, langconf);

			scheduler.RunTask(task);
		}

	}
}
