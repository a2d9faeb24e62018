/*
 * Provides the built-in mail client's own address and display name as two text-box settings. The
 * constructor creates both under the mail client endpoint with separate config IDs, labels them
 * from the language configuration, puts them in one shared group and registers them with the
 * controller.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config {
	public class InternalClient {
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> ownEmail;
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> ownName;

        public string OwnEmail {
            get {
                return ownEmail.Value;
            }
        }

        public string OwnName {
            get {
                return ownName.Value;
            }
        }


        public InternalClient(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            LanguageConfig langconf) {

            // Both boxes use the same string entry handler as the other mail settings here,
            // differing only by config ID.
            ownEmail = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                ConfigEndpoint.mailclient,
                ConfigIDs.mailclient_own_email,
                configuration.StringConfigEntryHandler
                );
            ownName = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                ConfigEndpoint.mailclient,
                ConfigIDs.mailclient_display_name,
                configuration.StringConfigEntryHandler
                );

            ownEmail.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_built_in_own_email);
            ownName.Desc  = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_built_in_own_name);

            ownEmail.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_built_in);
            ownName.Group  = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_built_in);

            // Registration happens last, after labels are assigned, as in every other settings
            // class in this folder.
            configuration.RegisterTerminal(ConfigEndpoint.mailclient, ownEmail);
            configuration.RegisterTerminal(ConfigEndpoint.mailclient, ownName);
        }
    }
}
