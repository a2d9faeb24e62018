/*
 * Builds the DetailsTransformer once its prerequisites exist. The mail client, the user
 * configuration and the backend language configuration are declared in the constructor, fetched in
 * Init and passed to the transformer, and only the Display part of the user configuration is
 * handed on.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	internal class cDetailsTransformer : FeatureComponent<DetailsTransformer>
	{
		public cDetailsTransformer()
			: base(FeatureLicense.Time)
		{
			RequireFeatureComponent<MailClient, cMailClient>();
			RequireFeatureComponent<UserConfig, cUserConfigcs>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
		}

		protected override void Init(out DetailsTransformer data)
		{
			MailClient mailclient = GetArgument<MailClient>();
			UserConfig userconfig = GetArgument<UserConfig>();
			LanguageConfig languagecfg = GetArgument<LanguageConfig>();

			data = new DetailsTransformer(mailclient, userconfig.Display, languagecfg);
		}
	}
}
