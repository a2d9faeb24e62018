/*
 * Builds the OperatorConfig when the Time, Operator and CallAction licenses apply. The constructor
 * registers the login, backend, setup and pre components it depends on. Init then fetches the
 * configurator controller, configuration structure, language config, license manager, group
 * provider, license module map and user base provider. It passes them, together with a flag
 * derived from the user's PBX, to the OperatorConfig constructor.
 */
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cOperatorConfig : FeatureComponent<OperatorConfig>
    {
        public cOperatorConfig() : base (FeatureLicense.Time, FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            // The configurator controller and configuration structure come from the login stage,
            // while language, license map, user and PBX data come from the backend stage and the
            // license manager from setup.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireSetupComponent<LicenseManager, cLicenseManager>();
            RequireLoginComponent<GroupProvider, cZGroupProvider>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequirePreComponent<IniData, cIniData>();
            RequireBackendComponent<UserPbxProvider, cUserPbxProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out OperatorConfig data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> cController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            ConfigurationStructure cConfigurationStructure = GetArgument<ConfigurationStructure>();
            Language.Config.LanguageConfig languageConfig = GetArgument<Language.Config.LanguageConfig>();
            LicenseManager licenseManager = GetArgument<LicenseManager>();
            GroupProvider groupProvider = GetArgument<GroupProvider>();
            LicenseModuleMapProvider licenseModuleMapProvider = GetArgument<LicenseModuleMapProvider>();
            UserBaseProvider userBaseProvider = GetArgument<UserBaseProvider>();
            // Only the Pbx value of the user PBX provider is used, and it is reduced to one flag:
            // true only for Pbx.Broadworks, so OperatorConfig treats every other PBX type alike.
            Pbx pbx = GetArgument<UserPbxProvider>().Pbx;
            var isBroadworks = pbx == Pbx.Broadworks ? true : false;

            // The arguments are positional: the seven fetched components come in this order, with
            // the Broadworks flag last.
            data = new OperatorConfig(cController, cConfigurationStructure, languageConfig, licenseManager, groupProvider, licenseModuleMapProvider, userBaseProvider, isBroadworks);
        }
    }
}
