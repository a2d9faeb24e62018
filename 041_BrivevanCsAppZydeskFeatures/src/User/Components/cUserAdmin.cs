/*
 * Creates the UserAdmin settings object as a feature component with an empty license array. The
 * constructor declares three dependencies: the configurator controller, the language config and
 * the configuration structure. Init fetches each with GetArgument and passes them to UserAdmin,
 * whose constructor registers the user admin settings node and its two checkboxes.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cUserAdmin : FeatureComponent<UserAdmin>
    {
        public cUserAdmin()
            : base(new FeatureLicense[0])
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
        }

        protected override void Init(out UserAdmin data)
        {
            LanguageConfig langconf = GetArgument<LanguageConfig>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> config = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            ConfigurationStructure confstruct = GetArgument<ConfigurationStructure>();

            data = new UserAdmin(langconf, config, confstruct);
        }
    }
}
