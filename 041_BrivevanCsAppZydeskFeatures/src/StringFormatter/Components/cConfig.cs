/*
 * Feature component that supplies the string-formatting Config object: the constructor declares
 * four required components, and Init fetches their instances by type and hands them to the Config
 * constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components
{
    public class cConfig : FeatureComponent<Config.Config>
    {
        public cConfig() : base(FeatureLicense.Time, FeatureLicense.CallAction)
        {
            // Init asks GetArgument for exactly the four types required here, so adding a Config
            // dependency means adding both a requirement and a lookup.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out Config.Config data)
        {
            var _configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            var _confstructure = GetArgument<ConfigurationStructure>();
            var _langconfig = GetArgument<Language.Config.LanguageConfig>();
            var _confreader = GetArgument<ConfReader>();

            // Argument order must follow the Config constructor signature.
            data = new Config.Config(_configurator, _confstructure, _langconfig, _confreader);
        }
    }
}
