/*
 * Adds SMS sending to the shared message form, set up only when the license includes the Time_SMS
 * module. Init creates a SendSms transmitter for the logged-in user, registers it on the form and
 * builds a menu item bound to the SMS shortcut. It hooks Send so that each request becomes an
 * SmsTask on the background scheduler. Each task combines the message fields with the messaging
 * URL from the interface configuration, the grid phone number formatter and the global SMS
 * custom-text settings.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components {
	internal class cSendSms :
			FeatureComponent<SendSms> {
		private LanguageConfig langconf;
		private BackgroundScheduler backgroundScheduler;
		private Lib.Data.StringFormatter phonenumberformatter;
		/// <summary>
		/// Read once in Init from the user source and then used for every SmsTask.
		/// </summary>
		private Mod.User.User user;
		private Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider sendMessage;
		private MessageForm form;
		private KeyActionCollection smsshortcut;
		private SQLGlobalSettings sqlsettings;

		public cSendSms()
			: base(FeatureLicense.Time) {
			RequireFeatureComponent<MessageForm, cMessageForm>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireFeatureComponent<BackgroundScheduler, MainForm.Components.cBackgroundScheduler>();
			RequireFeatureComponent<ZUserColumn, User.Components.cZUserColumn>();
			RequireFeatureComponent<Features.StringFormatter.Config.Config, StringFormatter.Components.cConfig>();			
			RequireBackendComponent<ZUserSource, User.Components.cZUserSource>();
			RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
			RequirePreComponent<Misc.MiscData, Misc.Component.cMiscData>();			
			RequireFeatureComponent<PhoneMessageConfig, cPhoneMessageConfig>();
			RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
			RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
			RequireBackendComponent<Mod.User.UserBaseProvider, User.Components.cUserBaseProvider>();

			RequireFeatureComponent<SQLGlobalSettings, Plugins.Components.cSQLGlobalSettings>();

			RequireFeatureComponent<ContactCardControl, cContactCardWindow>();
		}

		protected override bool AbortInit {
			get {
				// A missing Time_SMS module in the license map makes this true, so none of the SMS
				// wiring in Init is done.
				return !GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_SMS);
			}
		}

		protected override void Init(out SendSms data) {
			form = GetArgument<MessageForm>();
			langconf = GetArgument<LanguageConfig>();
			backgroundScheduler = GetArgument<BackgroundScheduler>();
			ZUserColumn userColumn = GetArgument<ZUserColumn>();
			phonenumberformatter = GetArgument<Features.StringFormatter.Config.Config>().PhonenumberGridFormatter;
			ZUserSource userSource = GetArgument<ZUserSource>();
			user = userSource.LoggedIn;
			sqlsettings = GetArgument<SQLGlobalSettings>();
			smsshortcut = GetArgument<PhoneMessageConfig>().Shortcuts.Sms;
			ContactCardControl contactCardControl = GetArgument<ContactCardControl>();

			data = new SendSms(langconf, userColumn, user, contactCardControl);
			form.RegisterTransmitter(data);
			data.Send += new EventHandler(data_Send);

			// Item id "actions_send_sms" uses the same communications group and "send message..."
			// label as the e-mail item, but it is bound to the SMS shortcut.
			sendMessage = new Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider("actions_send_sms", langconf.EntryString(LanguageIdentifiers.shortcutgroup_communications), langconf.EntryString(LanguageIdentifiers.messagebox_send_message) + "...", null, smsshortcut);
			sendMessage.CheckedChanged += new EventHandler(sendMessage_CheckedChanged);

			// The tooltip is refreshed after every configuration apply, since the keys in
			// smsshortcut may have changed.
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += (s, e) => {
				sendMessage.UpdateTooltipShortcut(smsshortcut);
			};
		}

		/// <summary>
		/// Uses the same one-shot pattern as the e-mail item. A true Checked shows the form on the
		/// UI thread and is reset to false, and the call caused by that reset does nothing.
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

		private void data_Send(Object sender, EventArgs e) {
			// The messaging URL is looked up in the interface configuration on each send rather
			// than stored in Init.
			string messagingUrl = GetArgument<ConfReader>().GetInterfacesConfig()[ConfInterfaces.messagingUrl];
			// The task name is "sms_to_" followed by the recipient in To. The SQL global settings,
			// read at send time, decide whether a custom text is used and supply that text.
			SmsTask task = new SmsTask(langconf, "sms_to_" + TData.To, langconf.EntryString(LanguageIdentifiers.sms_send_control_name), user, TData.Message, TData.To, messagingUrl, phonenumberformatter, TData.SendAs, sqlsettings.Globals.SmsUseCustom, sqlsettings.Globals.SmsCutsomText);

			backgroundScheduler.RunTask(task);
		}
	}
}
