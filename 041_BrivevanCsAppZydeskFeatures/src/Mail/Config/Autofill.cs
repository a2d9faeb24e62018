/*
 * Exposes one mail-client text setting, read back through CC. The constructor creates the text box
 * for the mailclient_cc ID, gives it localized description and group labels, then registers it
 * with the configuration controller under the mail client endpoint.
 */
using System;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config {

    public class Autofill {
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> cc;
        public string CC {
            get {
                // Returns the box's current value; no trimming or empty check is applied here.
                return cc.Value;
            }
        }

        public Autofill(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            LanguageConfig langconf) {

            cc = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                ConfigEndpoint.mailclient,
                ConfigIDs.mailclient_cc,
                configuration.StringConfigEntryHandler
                );
            cc.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_autofill_add_to_cc);
            cc.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_autofill);

            configuration.RegisterTerminal(ConfigEndpoint.mailclient, cc);
        }
    }
}
