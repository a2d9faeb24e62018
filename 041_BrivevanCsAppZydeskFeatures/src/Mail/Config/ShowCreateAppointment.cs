/*
 * Exposes a yes/no setting through Checked, backed by a checkbox registered under the mail client
 * endpoint. The nested DCheckBox overrides HandleLoadError so that, whenever the base class
 * reports a load failure, the value becomes the default given at construction, here true.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config {
	public class ShowCreateAppointment {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> show_create_appointment;

        public bool Checked {
            get {
                return show_create_appointment.Value;
            }
        }

        public ShowCreateAppointment(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            LanguageConfig langconf) {

            // Passing true makes a failed load show as checked.
            show_create_appointment = new DCheckBox(
                true,
                ConfigEndpoint.mailclient,
                ConfigIDs.mailclient_create_appointment,
                configuration.StringConfigEntryHandler
                );

            show_create_appointment.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_group_appointment, "Appointment");
            show_create_appointment.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_show_create_appointment, "Show 'Create appointment for xyz'");

            configuration.RegisterTerminal(ConfigEndpoint.mailclient, show_create_appointment);
        }


        /// <summary>
        /// Adds only a stored default; all other checkbox behaviour comes from the base class.
        /// </summary>
        class DCheckBox : FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> {
            bool defaultcheck;
            public DCheckBox( bool defaultcheck, ConfigEndpoint endpoint, ConfigIDs configs, IConfigEntryHandler<string, ConfigIDs> entryhandler) : base(endpoint, configs, entryhandler) {
                this.defaultcheck = defaultcheck;
            }

            /// <summary>
            /// Overwrites the ref value the base passes in, whatever it held.
            /// </summary>
            protected override void HandleLoadError(ref bool value) {
                value = defaultcheck;
            }
        }
    }
}
