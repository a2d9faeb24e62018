/*
 * Builds a group of seven yes/no display switches for contact details, each a checkbox terminal
 * tied to the user_display_contact_i endpoint and its own ConfigIDs entry, and hands every one to
 * the supplied configuration controller. The constructor must run first, because it both creates
 * and registers the checkboxes. After that, the bool properties simply read each checkbox's Value
 * on every call. Code outside the assembly sees only those bools, while the internal fields expose
 * the terminals themselves within it.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class ContactInformationI
    {
        /// <summary>
        /// Every checkbox gets the same endpoint and the controller's StringConfigEntryHandler;
        /// only the ConfigIDs value and the Desc label differ between them.
        /// </summary>
        public ContactInformationI(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration)
        {
            faxPhonenumber = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_faxphonenumber, configuration.StringConfigEntryHandler) { Desc = "Show Fax Phonenumber" };
            homePhonenumber = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_homephonenumber, configuration.StringConfigEntryHandler) { Desc = "Show Home Phonenumber" };
            mobilPhonenumber = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_mobilphonenumber, configuration.StringConfigEntryHandler) { Desc = "Show Mobile phonenumber" };
            office = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_office, configuration.StringConfigEntryHandler) { Desc = "Show Office" };
            officePhonenumber = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_officephonenumber, configuration.StringConfigEntryHandler) { Desc = "Show Office phonenumber" };
            pagerPhonenumber = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_pagerphonenumber, configuration.StringConfigEntryHandler) { Desc = "Show Pager phonenumber" };
            smptAddress = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_contact_i, ConfigIDs.user_display_ci_smtpaddress, configuration.StringConfigEntryHandler) { Desc = "Show SmtpAddress" };

            // Registration comes after all seven checkboxes are created, so no field is still null
            // when it is passed, and each call repeats the endpoint its checkbox was built with.
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, faxPhonenumber);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, homePhonenumber);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, mobilPhonenumber);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, office);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, officePhonenumber);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, pagerPhonenumber);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_contact_i, smptAddress);
        }

        /// <summary>
        /// These fields are internal and not readonly, so code in the same assembly can reach or
        /// replace the terminals themselves, not just their bools.
        /// </summary>
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> smptAddress;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> faxPhonenumber;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> homePhonenumber;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> mobilPhonenumber;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> office;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> officePhonenumber;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> pagerPhonenumber;

        /// <summary>
        /// Getters do no caching, so each read returns the checkbox's current Value. SmtpAddress is
        /// backed by the smptAddress field.
        /// </summary>
        public bool SmtpAddress { get => this.smptAddress.Value; }
        public bool FaxPhonenumber { get => this.faxPhonenumber.Value; }
        public bool HomePhonenumber { get => this.homePhonenumber.Value; }
        public bool MobilPhonenumber { get => this.mobilPhonenumber.Value; }
        public bool Office { get => this.office.Value; }
        public bool OfficePhonenumber { get => this.officePhonenumber.Value; }
        public bool PagerPhonenumber { get => this.pagerPhonenumber.Value; }


    }
}
