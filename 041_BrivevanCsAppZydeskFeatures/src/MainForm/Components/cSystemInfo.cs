/*
 * Builds the SystemInfo data from six dependencies: the language config, misc data, user source,
 * license profile provider, license module map provider and gatekeeper. The constructor declares
 * each requirement, one of them at pre-component level, and Init fetches each through GetArgument
 * and passes all six to SystemInfo in that order.
 */
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cSystemInfo : FeatureComponent<SystemInfo>
	{
		public cSystemInfo()
			: base()
		{
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequirePreComponent<Misc.MiscData, Misc.Component.cMiscData>();
			this.RequireBackendComponent<User.ZUserSource, User.Components.cZUserSource>();
			this.RequireBackendComponent<License.ProfileProvider, License.Components.cProfileProvider>();
			this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
			// The GateKeeper requirement is met by the persistent gatekeeper component, so
			// SystemInfo receives that component's instance.
			this.RequireBackendComponent<Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper, Zydesk.Components.cGateKeeperPersistent>();
		}

		protected override void Init(out SystemInfo data)
		{
			Language.Config.LanguageConfig langconf = GetArgument<Language.Config.LanguageConfig>();
			Misc.MiscData misc = GetArgument<Misc.MiscData>();
			User.ZUserSource zuserSource = GetArgument<User.ZUserSource>();
			License.ProfileProvider licProfile = GetArgument<License.ProfileProvider>();
			License.LicenseModuleMapProvider profMap = GetArgument<License.LicenseModuleMapProvider>();
			Lib.Net.GateKeeper.GateKeeper gateKeeper = GetArgument<Lib.Net.GateKeeper.GateKeeper>();
			data = new SystemInfo(langconf, misc, zuserSource, licProfile, profMap, gateKeeper);
		}

	}
}
