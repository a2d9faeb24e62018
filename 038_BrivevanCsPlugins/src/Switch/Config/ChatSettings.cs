/*
 * Creates the chat section of the configuration tree. It registers one node under the structure's
 * Base_Interface node, labelled by the language entry BASE_INTERFACE_CONTACT_CHAT with "Chat"
 * passed alongside. It then builds the standard chat message settings beneath that node.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.Plugins.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class ChatSettings
    {
        private readonly StandardChatMessage standardchatmessage;
        /// <summary>
        /// Has no setter, so the instance is fixed once the constructor runs.
        /// </summary>
        public StandardChatMessage StandardMessage
        {
            get { return standardchatmessage; }
        }


        public ChatSettings(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
                                     ConfigurationStructure confstructure, LanguageConfig langconf)
        {
            // The node has to exist before StandardChatMessage is created, because that object
            // receives it.
            TreeNode interfacenode = configuration.RegisterNode(confstructure.Base_Interface,
                        langconf.EntryString(LanguageIdentifiers.BASE_INTERFACE_CONTACT_CHAT, "Chat"));

            standardchatmessage = new StandardChatMessage(configuration, interfacenode, langconf);
        }
    }
}
