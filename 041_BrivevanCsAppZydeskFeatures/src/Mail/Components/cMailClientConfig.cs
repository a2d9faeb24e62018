/*
 * Builds the mail client configuration from two dependencies: the configurator controller,
 * required as a login component, and the language configuration. Init fetches both and hands them
 * to the MailClientConfig constructor, which creates the individual mail settings.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Components
{
    class cMailClientConfig  : FeatureComponent<Config.MailClientConfig>
    {
        public cMailClientConfig() : base()
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
        }

        protected override void Init(out Config.MailClientConfig data)
        {
            var configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            var langconf = GetArgument<LanguageConfig>();

            data = new Config.MailClientConfig(configuration, langconf);
        }
    }
}
