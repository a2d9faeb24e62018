/*
 * Builds the main form's configuration pages and exposes their terminals to the rest of the form.
 * The constructor creates the tray icon settings and registers three shortcut boxes on the
 * application shortcut page: focus, help, and the layouts prefix. ConfigureApplication then adds
 * the behaviour and customization pages and the menu settings. The configurator's Apply event is
 * relayed as configChanged. CreateShortcut builds a layout shortcut from the prefix, so callers
 * check CanCreateShortcut first.
 */
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

using System;
using System.Collections.Generic;

using System.Windows.Forms;



namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public class Config
    {
        private TrayIcon trayiconconf;

        private MenuConfig menuConfig;

        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> appshortterminal;

        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> helpShortcutTerminal;

        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> appTitle;

        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> appMinimizeToTrayTerminal;

        /// <summary>
        /// The layouts prefix box. It is reached only through CanCreateShortcut and CreateShortcut.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> terminal;

        public TrayIcon TrayIconConf { get { return trayiconconf; } }

        public MenuConfig MenuConfig { get { return menuConfig; } }

        public FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> HelpShortcutTerminal { get { return helpShortcutTerminal; } }

        public FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> AppShortcutTerminal { get { return appshortterminal; } }

        public FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> AppTitle { get { return appTitle; } }

        public FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> AppMinimizeToTrayTerminal { get { return appMinimizeToTrayTerminal; } }

        /// <summary>
        /// True only when a prefix is stored and holds at least one key action.
        /// </summary>
        public bool CanCreateShortcut { get { return terminal.Value != null && terminal.Value.Count > 0; } }

        public KeyActionCollection CreateShortcut(Keys singlekey)
        {
            KeyActionCollection c = terminal.Value;
            // Merges the stored prefix with a key-down and a key-up of singlekey. CreateShortcut
            // calls MergeAnd on the prefix value directly, which is why the CanCreateShortcut
            // check comes first.
            return c.MergeAnd(new KeyAction[] { new KeyAction(new KeyEventArgs(singlekey), KeyActionType.KeyDown, 0), new KeyAction(new KeyEventArgs(singlekey), KeyActionType.KeyUp, 0) });
        }

        /// <summary>
        /// Raised from Configuration_Apply each time the configurator applies settings.
        /// </summary>
        public event EventHandler configChanged;

        public Config(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, ZydeskUserIdentifier identifier, LanguageConfig langconf, ConfigEndpointHandler<ConfigEndpoint> endpointhandler)
        {
            // The active auth level lets the tray settings decide later whether items are hidden
            // for this user.
            trayiconconf = new TrayIcon(configuration, confStructure, identifier.ZydeskUser.ActiveAuthLevel, langconf);

            // All three shortcut boxes below are bound to this app_shortcut node.
            configuration.RegisterEndpointNode(confStructure.Node_Shortcuts, langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_application), ConfigEndpoint.app_shortcut);

            appshortterminal = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(
                    ConfigEndpoint.app_shortcut, ConfigIDs.window_shortcut, configuration.StringConfigEntryHandler, configuration);
            appshortterminal.Desc = langconf.EntryString(LanguageIdentifiers.settings_application_shortcuts_focus);

            appshortterminal.Id = "MoveFocusToApplication";
            // Of the three boxes, only the focus shortcut is flagged global.
            appshortterminal.IsGlobalShortcut = true;

            helpShortcutTerminal = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(
                    ConfigEndpoint.app_shortcut, ConfigIDs.help_shortcut, configuration.StringConfigEntryHandler, configuration);
            helpShortcutTerminal.Desc = langconf.EntryString(LanguageIdentifiers.settings_application_shortcuts_help);

            helpShortcutTerminal.Id = "ShowHelpView";

            terminal = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(
                    ConfigEndpoint.app_shortcut, ConfigIDs.layouts_shortcut, configuration.StringConfigEntryHandler, configuration);
            terminal.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_layout_pre);

            terminal.Id = "LayoutsPreShortcut";
            // The layouts terminal is registered on the shortcuts page below. Its value serves as
            // the prefix that CreateShortcut extends.
            terminal.IsPreLayoutShortcut = true;

            // All three terminals share one endpoint, so they appear on the same page.
            configuration.RegisterTerminal(ConfigEndpoint.app_shortcut, appshortterminal);
            configuration.RegisterTerminal(ConfigEndpoint.app_shortcut, helpShortcutTerminal);
            configuration.RegisterTerminal(ConfigEndpoint.app_shortcut, terminal);

            // Runs after the shortcut page is set up and before the Apply hook.
            ConfigureApplication(configuration, confStructure, langconf, identifier, endpointhandler);

            // Subscribed last, once every terminal exists, so configChanged is never relayed for a
            // partly built config.
            configuration.Apply += new EventHandler(Configuration_Apply);
        }

        private void ConfigureApplication(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, LanguageConfig langconf, ZydeskUserIdentifier identifier, ConfigEndpointHandler<ConfigEndpoint> endpointhandler)
        {
            TreeNode l = configuration.RegisterEndpointNode(confStructure.Node_Application, langconf.EntryString(LanguageIdentifiers.user_settings_application_behaviour), ConfigEndpoint.app_behaviour);

            // Unlike the shortcut boxes, the check box and text box are built without the
            // configurator argument.
            appMinimizeToTrayTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(
                    ConfigEndpoint.app_behaviour, ConfigIDs.main_minimize_tray, configuration.StringConfigEntryHandler);
            appMinimizeToTrayTerminal.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_application_minimize_to_tray);

            configuration.RegisterTerminal(ConfigEndpoint.app_behaviour, appMinimizeToTrayTerminal);

            // The node is stored in confStructure before the hide check, so the structure still
            // refers to it even when it is removed from the tree.
            confStructure.Node_Behavior = l;
            if (confStructure.HideNodeBehavior)
            {
                // Remove detaches only the tree node. The terminal registered above stays
                // registered with the configurator.
                confStructure.Node_Behavior.Remove();
            }

            TreeNode e = configuration.RegisterEndpointNode(confStructure.Node_Application, langconf.EntryString(LanguageIdentifiers.user_settings_application_customization), ConfigEndpoint.app_customization);

            appTitle = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(
                    ConfigEndpoint.app_customization, ConfigIDs.main_title, configuration.StringConfigEntryHandler);
            appTitle.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_application_title);

            configuration.RegisterTerminal(ConfigEndpoint.app_customization, appTitle);

            // Same pattern as the behaviour node: store first, then remove it if it is to be
            // hidden.
            confStructure.Node_Customize_User_Interface = e;
            if (confStructure.HideNodeCustomizeUserInterface)
            {
                confStructure.Node_Customize_User_Interface.Remove();
            }

            // Built last, on the customization endpoint. The endpoint handler lets it check who
            // owns that endpoint.
            menuConfig = new MenuConfig(configuration, langconf, identifier.ZydeskUser, endpointhandler);
        }

        private void Configuration_Apply(object sender, EventArgs e)
        {
            if (configChanged != null)
            {
                // Passes on the configurator's sender with empty event args.
                configChanged.Invoke(sender, EventArgs.Empty);
            }
        }
    }
}
