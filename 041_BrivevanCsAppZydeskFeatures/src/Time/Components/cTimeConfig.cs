/*
 * Builds the TimeConfig object for the Time feature from the configurator controller, the
 * configuration structure, the language settings and the license module map, each taken from a
 * component declared as required in the constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cTimeConfig : FeatureComponent<TimeConfig>
    {
        public cTimeConfig()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            // Both login components must be up before Init, since Init reads them with
            // GetArgument. The backend components supply the language text and the license module
            // mapping that TimeConfig is built with.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out TimeConfig data)
        {
            LanguageConfig lang = GetArgument<LanguageConfig>();
            ConfigurationStructure confBase = GetArgument<ConfigurationStructure>();
            LicenseModuleMapProvider lModule = GetArgument<LicenseModuleMapProvider>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> conf = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

            data = new TimeConfig(conf, confBase, lang, lModule);
        }
    }
}
