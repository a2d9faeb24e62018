/*
 * Registers the social standard-messages endpoint beneath the given parent node, labelled from the
 * language config with a "Social Standard Messages" fallback. KnowledgeBaseSettings also adds the
 * same endpoint under its own Knowledge Base node.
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
    public class StandardSocialMessage
    {
        public StandardSocialMessage(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            TreeNode socialstandardmessageparent = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.Social_Standard_Messages, "Social Standard Messages"), ConfigEndpoint.switch_social_standard_messages);
        }
    }
}
