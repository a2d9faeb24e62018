/*
 * Builds the LicenseConfig object that adds license administration to the settings UI. The
 * constructor lists every service that object needs, each under the stage that supplies it
 * (backend, login, feature or pre). Init then reads each one back with GetArgument and passes them
 * all to the LicenseConfig constructor.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;

namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
	public class cLicenseConfig : FeatureComponent<LicenseConfig>
	{
		/// <summary>
		/// Links this feature component to the Time and CallAction licenses.
		/// </summary>
		public cLicenseConfig() : base(FeatureLicense.Time, FeatureLicense.CallAction)
        {
			RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();

			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			RequireLoginComponent<GroupProvider, cZGroupProvider>();
			RequireBackendComponent<UserProvider, cZUserProvider>();
			RequireBackendComponent<ZydeskUserHandler, cZydeskUserHandler>();
			RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();

			RequirePreComponent<MiscData, cMiscData>();
		}

		protected override void Init(out LicenseConfig data)
		{
			MsSqlHandler sqlhandler = GetArgument<MsSqlHandler>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			GroupProvider groupprovider = GetArgument<GroupProvider>();
			LayoutHandler layouthandler = GetArgument<LayoutHandler>();
			ZydeskUserIdentifier zydeskuseridentifier = GetArgument<ZydeskUserIdentifier>();
			UserProvider userprovider = GetArgument<UserProvider>();
			ZydeskUserHandler zydeskuserhandler = GetArgument<ZydeskUserHandler>();
			LanguageConfig langconf = GetArgument<LanguageConfig>();

			// The argument order must match the LicenseConfig constructor. That constructor uses
			// the configurator at once to register the profiles button, so the configurator has to
			// be available by the time this runs.
			data = new LicenseConfig(configuration, sqlhandler, groupprovider, zydeskuseridentifier, zydeskuserhandler, userprovider, layouthandler, langconf);
		}
	}
}
