namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.Lib.Windows.Forms;

    /// <summary>
    /// The key binding of the group display: select the group that holds everyone. It lives under
    /// the time_shortcuts endpoint with the other time view bindings.
    /// </summary>
    public class Shortcuts
    {
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> selectAllGroup;

        public KeyActionCollection SelectAllGroup { get { return this.selectAllGroup.Value; } }

        public Shortcuts(LanguageConfig langconf, ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration)
        {
            this.selectAllGroup = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.groups_select_all,
                configuration.StringConfigEntryHandler,
                configuration)
            {
                Desc = langconf.EntryString(LanguageIdentifiers.user_settings_groupdisplay_shortcuts_select_all),
                Id = "SelectAllGroup",
                Group = langconf.EntryString(LanguageIdentifiers.groupdisplay),
            };
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.selectAllGroup);
        }
    }
}
