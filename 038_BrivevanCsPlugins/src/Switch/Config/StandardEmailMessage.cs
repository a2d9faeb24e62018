/*
 * Attaches the mail standard-messages endpoint under a supplied parent node. It also defines
 * StandardEmailMessageConfig, which builds an EmailShortcuts object on the Node_Shortcuts node of
 * the configuration structure and exposes it.
 */
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Mod.SwitchMail;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class StandardEmailMessage
    {
        public StandardEmailMessage(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            TreeNode mailstandardmessageparent = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.Mail_Standard_Messages, "Standard Messages"), ConfigEndpoint.switch_mail_standard_messages);
        }
    }
    class StandardEmailMessageConfig
    {
        /// <summary>
        /// The public field and the MailShortcuts property return the same EmailShortcuts instance,
        /// which is created once in the constructor.
        /// </summary>
        public EmailShortcuts emailShortcuts;
        public EmailShortcuts MailShortcuts { get => emailShortcuts; }

        public StandardEmailMessageConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configcontroller, StandardEmailMessageManager standardemailmessagemanager, LanguageConfig langconf, ConfigurationStructure confstructure)
        {
            emailShortcuts = new EmailShortcuts(configcontroller, confstructure.Node_Shortcuts, langconf);
        }
    }
}
