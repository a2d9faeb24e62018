/*
 * Adds a Knowledge Base node under Base_Interface and attaches three endpoint nodes to it: chat,
 * mail and social standard messages. Each has a localized label with an English fallback. The
 * constructor only registers tree entries with the configuration controller, and the object keeps
 * no fields.
 */
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class KnowledgeBaseSettings
    {
        public KnowledgeBaseSettings(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstructure, LanguageConfig langconf)
        {
            TreeNode knowledgeparent = configuration.RegisterNode(confstructure.Base_Interface, langconf.EntryString(LanguageIdentifiers.Knowledge_Base, "Knowledge Base"));
            // StandardChatMessage, StandardEmailMessage and StandardSocialMessage register these
            // same three endpoints under whatever parent node they are given.
            configuration.RegisterEndpointNode(knowledgeparent, langconf.EntryString(LanguageIdentifiers.Chat_Standard_Messages, "Chat Standard Messages"), ConfigEndpoint.switch_chat_standard_messages);
            configuration.RegisterEndpointNode(knowledgeparent, langconf.EntryString(LanguageIdentifiers.Mail_Standard_Messages, "Mail Standard Messages"), ConfigEndpoint.switch_mail_standard_messages);
            configuration.RegisterEndpointNode(knowledgeparent, langconf.EntryString(LanguageIdentifiers.Social_Standard_Messages, "Social Standard Messages"), ConfigEndpoint.switch_social_standard_messages);
        }

    }
}
