/*
 * Groups six checkbox terminals that switch the display of address and department details, all
 * bound to the user_display_contact_ii endpoint, each under its own ConfigIDs entry. The
 * constructor creates them with the controller's StringConfigEntryHandler and registers them with
 * the same controller. Afterwards the bool properties read each checkbox's Value live.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class ContactInformationII
    {
        /// <summary>
        /// A new switch here follows the same pattern: a ConfigIDs entry, a field, a construction
        /// line using user_display_contact_ii, a RegisterTerminal call and a bool property.
        /// </summary>
        public ContactInformationII(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration)
        {
            city = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_city, configuration.StringConfigEntryHandler) { Desc = "Show City" };
            country = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_country, configuration.StringConfigEntryHandler) { Desc = "Show Country" };
            department = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_department, configuration.StringConfigEntryHandler) { Desc = "Show Department" };
            postalcode = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_postalcode, configuration.StringConfigEntryHandler) { Desc = "Show Postalcode" };
            stateProvince = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_stateProvince, configuration.StringConfigEntryHandler) { Desc = "Show State Province" };
            streetaddress = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_ii, ConfigIDs.user_display_cii_streetaddress, configuration.StringConfigEntryHandler) { Desc = "Show Streetaddress" };

            // Registration follows construction, so every field passed is already assigned, and
            // each call repeats the endpoint its checkbox was created with.
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, city);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, country);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, department);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, postalcode);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, stateProvince);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_ii, streetaddress);
        }

        /// <summary>
        /// Internal fields expose the terminals themselves to the assembly, while outside code gets
        /// only the bool properties below.
        /// </summary>
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> city;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> country;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> department;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> postalcode;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> stateProvince;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> streetaddress;

        /// <summary>
        /// Each getter reads Value at call time, so it reflects the checkbox's state at that
        /// moment. PostalCode and StreetAddress read the lowercase postalcode and streetaddress
        /// fields.
        /// </summary>
        public bool City { get => this.city.Value; }
        public bool Country { get => this.country.Value; }
        public bool Department { get => this.department.Value; }
        public bool PostalCode { get => this.postalcode.Value; }
        public bool StateProvince { get => this.stateProvince.Value; }
        public bool StreetAddress { get => this.streetaddress.Value; }


    }
}
