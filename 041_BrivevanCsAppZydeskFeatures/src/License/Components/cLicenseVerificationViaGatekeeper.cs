/*
 * Runs license verification against the GateKeeper service during the login stage. Init gathers
 * the gatekeeper, the module map, the language config, the misc data and the license profiles from
 * ProfileProvider. It combines them with the current user's mail address and the unified login
 * data to construct LicenseVerficationViaGateKeeper. If that object reports TerminateApplication,
 * the application is closed.
 */
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using static Brivevan.Cs.Lib.Data.Log;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.License.Config;
using Brivevan.Cs.Mod.User.InnerTypes;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.LoginForm;

namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
	public class cLicenseVerificationViaGateKeeper : LoginComponent<LicenseVerficationViaGateKeeper>
	{
		private readonly Dictionary<string, LicenseProfile> licenseProfileMap = new Dictionary<string, LicenseProfile>();

		public cLicenseVerificationViaGateKeeper()
		{
			RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
			RequirePreComponent<Controller.Controller, Controller.Components.cController>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
			RequirePreComponent<MiscData, cMiscData>();
			RequireBackendComponent<ProfileProvider, cProfileProvider>();
		}

		protected override void Init(out LicenseVerficationViaGateKeeper data)
		{ 
			GateKeeper gatekeeper = GetArgument<GateKeeper>();
			LicenseModuleMapProvider moduleMapProvider = GetArgument<LicenseModuleMapProvider>();
			Controller.Controller controller = GetArgument<Controller.Controller>();
			LanguageConfig langConf = GetArgument<LanguageConfig>();
			UserBaseProvider ubp      = GetArgument<UserBaseProvider>();
            MiscData miscData = GetArgument<MiscData>();

            // The login data may be null. Every read from it below uses null-conditional access,
            // so a missing value becomes null instead of throwing.
            LoginData loginData = Program.unifiedLoginData;

            ProfileId unifiedProfileId = loginData?.UnifiedLoginProfile?.ProfileId;
			// The mail address comes from the current user's own record in UserBaseProvider.
			string email    = ubp.OwnUser.Smtp;
			// The username and locale are fixed values here; they are not taken from the user or
			// the language config.
			string username = "Zydesk";
            string version = loginData?.ZyDeskVersion;
            string locale = "en";

            // The constructor requires cProfileProvider, which ensures the profile provider exists
            // before this call.
            List<LicenseProfile> licProfile = GetArgument<ProfileProvider>().GetLicenseProfile();

            // A missing unified profile id is passed on as -1.
            data = new LicenseVerficationViaGateKeeper(gatekeeper, moduleMapProvider,
                                                        email, username, version, locale,
                                                        licProfile, unifiedProfileId?.Value ?? -1, langConf, miscData);
			
			// The flag is checked once, right after construction; any later change to it is not
			// acted on here.
			if(data.TerminateApplication)
			{
				controller.CloseApplication();
			}
		}
	}
}
