/*
 * Builds the Sametime settings object under the Sametime feature license. The constructor declares
 * the configurator, language, configuration-structure and presence-config components this one
 * depends on. Init then fetches their values with GetArgument and hands them to the SametimeConfig
 * constructor, which registers the settings page.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime.Components
{
    class cSametimeConfig : FeatureComponent<SametimeConfig>
    {
        public cSametimeConfig() : base(FeatureLicense.Sametime)
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireFeatureComponent<PresenceConfig, cPresenceConfig>();
        }

        protected override void Init(out SametimeConfig data)
        {
            LanguageConfig langconf = GetArgument<LanguageConfig>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> cfg = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            ConfigurationStructure cfgStruct = GetArgument<ConfigurationStructure>();
            // The Sametime settings endpoint is attached beneath this presence node, so it appears
            // as a child of the presence settings in the configuration tree.
            System.Windows.Forms.TreeNode presenceNode = GetArgument<PresenceConfig>().PresenceNode;
            
            data = new SametimeConfig(cfg, cfgStruct, langconf, presenceNode);
        }
    }
}
