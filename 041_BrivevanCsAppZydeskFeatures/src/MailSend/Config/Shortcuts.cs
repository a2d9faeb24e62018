/*
 * Builds the mail-send feature's three keyboard-shortcut settings (email, SMS and contact card) as
 * shortcut boxes on the time_shortcuts endpoint and registers them under the given tree node of
 * the configurator. All the work happens in the constructor, so the boxes exist and are registered
 * as soon as an instance is created. The public properties then read each box's current key-action
 * value. The SMS box is registered only when the license module map contains the Time_SMS module.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Config
{
    internal class Shortcuts
    {
        /// <summary>
        /// Each box pairs the shared time_shortcuts endpoint with its own config ID and reads and
        /// writes through the configuration's string entry handler.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> email;
        public KeyActionCollection Email => email.Value;

        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> sms;
        /// <summary>
        /// Still built and readable when the SMS module is absent, but then never registered on the
        /// node.
        /// </summary>
        public KeyActionCollection Sms => sms.Value;

        private FormTerminals<ConfigEndpoint>.ShortcutBox < ConfigIDs > contactCard;
        public KeyActionCollection ContactCard => contactCard.Value;

        public Shortcuts (ConfiguratorController <ConfigEndpoint, ConfigIDs> configuration, TreeNode node, LanguageConfig langconfig, LicenseModuleMapProvider modulemap)
        {
            #region Email Options
            email = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_email, configuration.StringConfigEntryHandler, configuration)
            {
                Desc = langconfig.EntryString(LanguageIdentifiers.user_settings_shortcuts_time_send_email),
                Id = "Send_Email",
                Group = langconfig.EntryString(LanguageIdentifiers.time_settings)
            };
            #endregion

            #region SMS Options
            sms = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_sms, configuration.StringConfigEntryHandler, configuration)
            {
                Desc = langconfig.EntryString(LanguageIdentifiers.user_settings_shortcuts_time_send_sms),
                Id = "Send_SMS",
                Group = langconfig.EntryString(LanguageIdentifiers.time_settings)
            };
            #endregion

            #region Share Contact Card Options
            contactCard = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_contactcard, configuration.StringConfigEntryHandler, configuration)
            {
                Desc =  langconfig.EntryString(LanguageIdentifiers.user_settings_shortcuts_time_share_contactinfo, "Share Contact Info"),
                Id = "Send_ContactCard",
                Group = langconfig.EntryString(LanguageIdentifiers.time_settings),
            };
            #endregion

            configuration.RegisterTerminal(node, email);
            if (modulemap.HasModule(FeatureModule.Time_SMS))
            {
                configuration.RegisterTerminal(node, sms);
            }
            configuration.RegisterTerminal(node, contactCard);
        }
    }
}
