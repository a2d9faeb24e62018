/*
 * Holds the server and database for the out-of-office link as two text-box settings registered
 * under the mail client endpoint. Changes to either box are forwarded through OnValueChanged as a
 * single valueChanged event whose sender is this object, so subscribers reread Server and
 * Database. HasUrl tells OutOfOfficeControl whether both parts are set before it builds the link.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config {
	class OutOfOffice {
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> server;
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> database;

        
        /// <summary>
        /// Subscribe to this event
        /// to recieve notification of update of server or database or both
        /// </summary>
        public event EventHandler valueChanged = delegate { };

        public string Server {
            get {
                return server.Value;
            }
        }
        public string Database {
            get {
                return database.Value;
            }
        }
        public bool HasUrl {
            get {
                // True only when both values differ from the empty string; one blank field is
                // enough to make it false.
                return (database.Value != "" && server.Value != "");
            }
        }


        public OutOfOffice(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            LanguageConfig langconf) {

                server = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                    ConfigEndpoint.mailclient,
                    ConfigIDs.mailclient_outofoffice_server,
                    configuration.StringConfigEntryHandler
                    );
                server.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_outoffoffice_server);
                // The group label is the localized text with a fixed ' (Notes)' suffix, and
                // database gets the identical string.
                server.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_outoffoffice) + " (Notes)";

                database = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                    ConfigEndpoint.mailclient,
                    ConfigIDs.mailclient_outofoffice_database,
                    configuration.StringConfigEntryHandler
                    );
                database.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_outoffoffice_database);
                database.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_outoffoffice) + " (Notes)";


                // Both sources share one handler, so the event does not say which field changed.
                database.ValueChanged += new EventHandler(OnValueChanged);
                server.ValueChanged += new EventHandler(OnValueChanged);


                configuration.RegisterTerminal(ConfigEndpoint.mailclient, server);
                configuration.RegisterTerminal(ConfigEndpoint.mailclient, database);
        }

        // call connected to database or server
        void OnValueChanged(object sender, EventArgs e) {
            // The event starts with an empty delegate, so raising it needs no null check when
            // nobody has subscribed.
            valueChanged(this, EventArgs.Empty);
        }
    }
}
