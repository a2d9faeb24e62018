/*
 * Builds the MainBehaviour feature data from four components that the constructor declares: the
 * configurator controller, the language labels, the configuration structure and the license module
 * map provider. Each is declared as either a login or a backend requirement, and Init fetches it
 * by its data type.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    public class cMainBehaviour : FeatureComponent<MainBehaviour>
    {
        public cMainBehaviour()
        {
            // Each call pairs a data type with the component that supplies it; Init later asks for
            // the same data types through GetArgument.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>,cConfiguration>();
            RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out MainBehaviour data)
        {
            
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            Language.Config.LanguageConfig labels = GetArgument<Language.Config.LanguageConfig>();
            ConfigurationStructure configStruct = GetArgument<ConfigurationStructure>();
            LicenseModuleMapProvider licenseModeuleMaps = GetArgument<LicenseModuleMapProvider>();
            
            // The constructor takes the configuration, the labels and the license module maps, in
            // that order.
            data = new MainBehaviour(configuration, labels, licenseModeuleMaps);
        }
    }
}
