/*
 * Registers the Gantt customization node under the application node of the configuration tree,
 * then builds the column configuration. That configuration attaches its terminals to the same
 * app_gantcustomization endpoint. All of this runs once, from the constructor.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Config
{
    using User = Brivevan.Cs.Mod.User.User;
    /// <summary>
    /// Its only state is the column configuration it creates.
    /// </summary>
    public class GantConfig
    {
        private GantColumnConfig gantColumnConfig;

        public GantColumnConfig GantColumnConfig
        {
            get { return this.gantColumnConfig; }
        }

        public GantConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, ZydeskUserIdentifier identifier, LanguageConfig langconf, ConfigEndpointHandler<ConfigEndpoint> endpointhandler, IGant<User> gant)
        {
            this.ConfigureApplication(configuration, confStructure, langconf, identifier, endpointhandler, gant);
        }

        private void ConfigureApplication(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, LanguageConfig langconf, ZydeskUserIdentifier identifier, ConfigEndpointHandler<ConfigEndpoint> endpointhandler, IGant<User> gant)
        {
            // The node is registered before GantColumnConfig adds terminals for this endpoint.
            var gantCustomizerNode = configuration.RegisterEndpointNode(confStructure.Node_Application, langconf.EntryString(LanguageIdentifiers.user_settings_application_customization_of_gant), ConfigEndpoint.app_gantcustomization);

            // identifier.ZydeskUser supplies the logged-in user, whose auth level decides whether
            // the column list is visible.
            this.gantColumnConfig = new GantColumnConfig(configuration, langconf, identifier.ZydeskUser, endpointhandler, gant);
        }
    }
}
