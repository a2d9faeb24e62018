/*
 * Defines five checkbox terminals that control whether name, surname, company, title and initials
 * are shown, all under the user_display_personal endpoint. The constructor builds them and
 * registers them with the given controller, and the bool properties read their Value afterwards.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class PersonalInformation
    {
        /// <summary>
        /// Each checkbox takes the endpoint, its own ConfigIDs entry and the controller's
        /// StringConfigEntryHandler, with Desc as its label text.
        /// </summary>
        public PersonalInformation(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration)
        {
            name = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_personal, ConfigIDs.user_display_pi_name, configuration.StringConfigEntryHandler) { Desc = "Show Name" };
            surname = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_personal, ConfigIDs.user_display_pi_surname, configuration.StringConfigEntryHandler) { Desc = "Show Surname" };
            company = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_personal, ConfigIDs.user_display_pi_company, configuration.StringConfigEntryHandler) { Desc = "Show Company" };
            title = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_personal, ConfigIDs.user_display_pi_title, configuration.StringConfigEntryHandler) { Desc = "Show Title" };
            initials = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_personal, ConfigIDs.user_display_pi_initials, configuration.StringConfigEntryHandler) { Desc = "Show Initials" };

            // All five are registered under user_display_personal only after each field has been
            // assigned above.
            configuration.RegisterTerminal(ConfigEndpoint.user_display_personal, name);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_personal, surname);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_personal, company);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_personal, title);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_personal, initials);
        }

        /// <summary>
        /// These fields are internal so code in the assembly can reach the terminals directly.
        /// </summary>
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> name;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> surname;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> company;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> title;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> initials;

        /// <summary>
        /// Getters read Value on every call. The properties are declared in a different order from
        /// the fields, which does not change how they behave.
        /// </summary>
        public bool Initials { get => this.initials.Value; }
        public bool Title { get => this.title.Value; }
        public bool Company { get => this.company.Value; }
        public bool Name { get => this.name.Value; }
        public bool Surname { get => this.surname.Value; }
    }
}
