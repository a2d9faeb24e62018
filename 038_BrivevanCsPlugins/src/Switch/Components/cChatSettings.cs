/*
 * Builds the chat settings object for the Switch plugin as a feature component that requires the
 * TextChat license. The constructor declares three dependencies: a configurator controller and a
 * configuration structure through RequireLoginComponent, and a language configuration through
 * RequireBackendComponent. Init then fetches each one with GetArgument and hands all three to
 * ChatSettings.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Plugins.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cChatSettings : FeatureComponent<ChatSettings>
    {
        public cChatSettings()
            : base(new[] { FeatureLicense.TextChat })
        { 
            // Each component type declared here is one of the types Init reads back with
            // GetArgument.
            RequireLoginComponent<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>,
                                   App.Zydesk.Features.Configuration.Components.cConfiguration>();
            RequireLoginComponent<App.Zydesk.Features.Configuration.ConfigurationStructure,
                                   App.Zydesk.Features.Configuration.Components.cConfigurationStructure>();
            RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig,
                                    App.Zydesk.Features.Language.Components.cLanguageConfig>();
        }

        /// <summary>
        /// The component's data is produced through the out parameter rather than a return value.
        /// </summary>
        protected override void Init(out ChatSettings data)
        {
            var configuration = GetArgument<ConfigurationStructure>();
            var langconf = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig>();
            var configurator = GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            // ChatSettings takes the configurator first, then the structure, then the language
            // config, which is not the order they are fetched above.
            data = new ChatSettings(configurator, configuration, langconf);
        }
    }
}
