/*
 * Registers the chat standard-messages endpoint as a child of the given parent node, labelled from
 * the language config with a "Standard Messages" fallback. The returned node is held only in a
 * local variable, so the object keeps no state.
 */
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class StandardChatMessage
    {
        public StandardChatMessage(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            TreeNode chatstandardmessageparent = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.Chat_Standard_Messages, "Standard Messages"), ConfigEndpoint.switch_chat_standard_messages);
        }
    }
}
