/*
 * Adds an E-mail node under the Base_Interface node of the configuration tree and passes it to a
 * StandardEmailMessage, which attaches the mail standard-messages endpoint beneath it. The created
 * object is kept and exposed through StandardMessage.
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
    public class EmailSettings
    {
        StandardEmailMessage standardemailmessage;

        public StandardEmailMessage StandardMessage { get => standardemailmessage; }

        public EmailSettings(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstructure, LanguageConfig langconf)
        {
            // This node has to exist before StandardEmailMessage is built, because it becomes that
            // object's parent.
            TreeNode emailparent = configuration.RegisterNode(confstructure.Base_Interface, langconf.EntryString(LanguageIdentifiers.E_mail2, "E-mail"));
            standardemailmessage = new StandardEmailMessage(configuration, emailparent, langconf);
        }
    }
}
