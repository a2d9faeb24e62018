/*
 * Creates the StandardChatMessageConfig feature object under the Switch license. Init fetches
 * three components: the configurator controller (required as a login component), the standard chat
 * message manager and the language config. It keeps the manager and the language config in fields
 * and passes all three to the new config object.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.SwitchChat;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cStandardChatMessageConfig : FeatureComponent<StandardChatMessageConfig>
    {
        public cStandardChatMessageConfig()
            : base(new FeatureLicense[] {FeatureLicense.Switch})
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireFeatureComponent<StandardChatMessageManager, cStandardChatMessageManager>();
        }

        protected override void Init(out StandardChatMessageConfig data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            langconf = GetArgument<LanguageConfig>();
            standardchatmessagemanager = GetArgument<StandardChatMessageManager>();
            // Arguments go in the order controller, manager, language config; the same manager and
            // language instances also stay in the fields below.
            data = new StandardChatMessageConfig(configuratorController, standardchatmessagemanager, langconf);
        }

        private StandardChatMessageManager standardchatmessagemanager;
        private LanguageConfig langconf;
    }
}
