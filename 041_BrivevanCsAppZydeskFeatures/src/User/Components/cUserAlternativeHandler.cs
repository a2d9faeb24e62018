/*
 * Creates the UserAlternativeHandler once its prerequisites exist. The SQL handler, user provider,
 * language configuration and main form components are declared in the constructor and fetched in
 * Init. A new UserParser is made on each Init call instead of being taken from another component.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	internal class cUserAlternativeHandler : FeatureComponent<UserAlternativeHandler>
	{
		public cUserAlternativeHandler()
			: base(FeatureLicense.Time)
		{
			RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
			RequireBackendComponent<UserProvider, cZUserProvider>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
		}

		protected override void Init(out UserAlternativeHandler data)
		{
			MsSqlHandler mssql = GetArgument<MsSqlHandler>();
			UserProvider userprovider = GetArgument<UserProvider>();
			LanguageConfig langconfig = GetArgument<LanguageConfig>();
			// The as cast yields null when the IZydeskForm implementation is not a ZydeskForm, and
			// that null is passed on to the handler unchanged.
			ZydeskForm zydeskform = GetArgument<IZydeskForm>() as ZydeskForm;
			UserParser userParser = new UserParser();

			data = new UserAlternativeHandler(userParser, mssql, userprovider, langconfig, zydeskform);
		}
	}
}
