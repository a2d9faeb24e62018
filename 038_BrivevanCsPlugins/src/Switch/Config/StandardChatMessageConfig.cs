/*
 * Declares a configuration class built from a configurator controller keyed by ConfigEndpoint and
 * ConfigIDs, a StandardChatMessageManager and a LanguageConfig.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Mod.SwitchChat;


namespace Brivevan.Cs.Plugins.Switch.Config
{
    class StandardChatMessageConfig
    {
        public StandardChatMessageConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs>   configcontroller,
            StandardChatMessageManager standardchatmessagemanager,
            App.Zydesk.Features.Language.Config.LanguageConfig langconf)
        {
            
        }
    }
}
