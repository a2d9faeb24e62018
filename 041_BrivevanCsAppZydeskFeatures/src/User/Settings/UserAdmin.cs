/*
 * Registers a user admin node under the administration branch of the configuration tree, with two
 * checkbox settings on it: one for AD users and one for custom users. Both are stored through the
 * configurator's string entry handler. The two boolean properties read the checkbox values on each
 * call, so callers see whatever the configuration holds at that moment.
 */
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class UserAdmin
    {
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> myuserseditcustom;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> adusersedit;

        /// <summary>
        /// Read from the checkbox on every call rather than cached, so a newly applied setting
        /// shows up immediately.
        /// </summary>
        public bool CustomUsersAllowAllEdit
        {
            get { return myuserseditcustom.Value; }
        }

        public bool ADUsersAllowAllEdit
        {
            get { return adusersedit.Value; }
        }

        public UserAdmin(LanguageConfig langconf, ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstruct)
        {
            // The node is registered before the two terminals that attach to the same
            // ConfigEndpoint.user_admin. The English text is passed as the second argument to
            // EntryString alongside the language identifier.
            configuration.RegisterEndpointNode(confstruct.Base_Administration, langconf.EntryString(LanguageIdentifiers.user_settings_admin, "User admin"), ConfigEndpoint.user_admin);

            // Both checkboxes keep their values through configuration.StringConfigEntryHandler,
            // under the IDs user_admin_ad_edit and user_admin_custom_edit.
            adusersedit = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_admin, ConfigIDs.user_admin_ad_edit, configuration.StringConfigEntryHandler);
            adusersedit.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_admin_ad_users_edit, "Allow to edit all AD users");

            myuserseditcustom = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_admin, ConfigIDs.user_admin_custom_edit, configuration.StringConfigEntryHandler);
            myuserseditcustom.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_admin_custom_users_edit, "Allow to edit all custom users");

            // Registration order is AD users first, then custom users.
            configuration.RegisterTerminal(ConfigEndpoint.user_admin, adusersedit);
            configuration.RegisterTerminal(ConfigEndpoint.user_admin, myuserseditcustom);
        }
    }
}
