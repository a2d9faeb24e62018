/*
 * Provides the switch plugin's KnowledgeBaseSettings object in the same way as the e-mail settings
 * component. The constructor registers the configuration controller and configuration structure as
 * login components and the language configuration as a backend component. Init reads these three
 * with GetArgument and passes them, in the order controller, structure, language, to the
 * KnowledgeBaseSettings constructor.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Plugins.Switch.Config;
using zeta = Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    internal class cKnowledgeBaseSettings : App.Zydesk.Controller.FeatureComponent<KnowledgeBaseSettings>
    {
        public cKnowledgeBaseSettings() : base(App.Zydesk.FeatureLicense.SWITCH_PLUGIN_LICENSE_TYPE)
        {
            base.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, App.Zydesk.Features.Configuration.Components.cConfiguration>();
            base.RequireLoginComponent<zeta.ConfigurationStructure, App.Zydesk.Features.Configuration.Components.cConfigurationStructure>();
            base.RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
        }

        protected override void Init(out KnowledgeBaseSettings data)
        {
            zeta.ConfigurationStructure conf = GetArgument<zeta.ConfigurationStructure>();
            LanguageConfig lan = GetArgument<LanguageConfig>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> cfg = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            data = new KnowledgeBaseSettings(cfg, conf, lan);
        }
    }

}
