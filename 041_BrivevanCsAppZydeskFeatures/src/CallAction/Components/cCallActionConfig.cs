/*
 * Wires the call-action settings into the application's configurator, tray menu and license checks
 * as one feature component. The constructor declares the components it depends on, and Init
 * fetches them again with GetArgument. Init then builds database connection data from the ini and
 * misc files, creates the call-action configuration object, and registers a button terminal and a
 * profile combobox terminal under the administration node. The combobox value is the state these
 * parts share: Init loads and saves it around the module's initialization, a cancelled settings
 * dialog restores it, and the module's restart event saves it and triggers an external apply. Tray
 * items show the last balloon message again, open the current log file, and hold a start/stop
 * entry that other code reaches through a property.
 */
namespace Brivevan.Cs.App.Zydesk.Features.CallAction.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    using System;
    using CustomUIControls;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Features.Configuration;
    using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
    using Brivevan.Cs.App.Zydesk.Features.License;
    using Brivevan.Cs.App.Zydesk.Features.Language.Components;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
    using Brivevan.Cs.App.Zydesk.Ini;
    using Brivevan.Cs.App.Zydesk.Ini.Components;
    using Brivevan.Cs.App.Zydesk.Misc;
    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.Lib.Data.Sql;
    using Brivevan.Cs.Lib.Windows.Forms;
    using Brivevan.Cs.Mod.CallAction.configuration;
    using Brivevan.Cs.Mod.CallAction.configuration.configurations;
    using Brivevan.Cs.Mod.ZydeskUser;
    using AuthLevel = Brivevan.Cs.Mod.CallAction.configuration.AuthLevel;

    /// <summary>
    /// <see cref="FeatureComponent{T}"/>
    /// </summary>
    internal class cCallActionConfig : FeatureComponent<cCallActionConfig>
    {
        /// <summary>
        /// Terminal for the callaction_profile entry. Its Value is the selected profile string,
        /// which Init, the dialog handler and the restart handler load, save or restore.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> comB;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> conf;
        /// <summary>
        /// Profile value taken just before the settings dialog opens, so a cancelled dialog can put
        /// the combobox back. The restart handler refreshes it after each save.
        /// </summary>
        private string oldProfile;
        /// <summary>
        /// Created once in Init, as are the notifier and the start/stop menu item below, so all
        /// three stay null until Init has run.
        /// </summary>
        private ZyDeskCallActionConfiguration config;
        public ZyDeskCallActionConfiguration Config { get { return this.config; } }
        /// <summary>
        /// The "show last balloon" tray item asks this notifier to display its last message again.
        /// </summary>
        private TaskbarNotifier taskbarNotifier;
        public TaskbarNotifier TaskbarNotifier { get { return this.taskbarNotifier; } }
        /// <summary>
        /// Built in Init and placed in the call-action tray submenu. No click handler is attached
        /// here, so what it does depends on code that reads the property.
        /// </summary>
        private ToolStripMenuItem startStopCallActionTSMenuItem;
        public ToolStripMenuItem StartStopCallActionTSMenuItem { get { return this.startStopCallActionTSMenuItem; } }


        /// <summary>
        /// Combobox terminal whose DisposeCancel always returns true. It passes every constructor
        /// argument unchanged to the base terminal.
        /// </summary>
        private class InnerCombobox : FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>
        {
            /// <summary>
            /// <see cref="Terminal{ENDPOINT}.DisposeCancel"/>
            /// </summary>
            protected override bool DisposeCancel { get { return true; } }

            /// <summary>
            /// <see cref="Terminal{ENDPOINT}"/>
            /// </summary>
            /// <param name="endpoint"></param>
            /// <param name="configid"></param>
            /// <param name="entryhandler"></param>
            public InnerCombobox(ConfigEndpoint endpoint, ConfigIDs configid, IConfigEntryHandler<string, ConfigIDs> entryhandler) : base(endpoint, configid, entryhandler) { }
        }

        /// <summary>
        /// Bridges the owner handling of the central configuration endpoint handler to the
        /// call-action module, which has its own AuthLevel type and works on JaldeRaTreeNodeType
        /// endpoints.
        /// </summary>
        private class Endpointhandler : Mod.CallAction.configuration.IEndpointHandler<JaldeRaTreeNodeType>
        {
            /// <summary>
            /// Central handler that stores owners per configuration endpoint. Each owner query or
            /// change coming from the module is translated and forwarded to it.
            /// </summary>
            private ConfigEndpointHandler<ConfigEndpoint> zendpointhandler;

            /// <summary>
            /// The adapter does not own the central handler; it only keeps a reference to the
            /// handler passed in by Init.
            /// </summary>
            public Endpointhandler(ConfigEndpointHandler<ConfigEndpoint> zendpointhandler)
            {
                this.zendpointhandler = zendpointhandler;
            }

            /// <summary>
            /// Reports the auth level that owns a module node. When an owner is set, the central
            /// handler returns a manager name, which is dropped here, and a library auth level,
            /// which is converted by name. With no owner the result is General, so every node
            /// always has a level.
            /// </summary>
            AuthLevel Mod.CallAction.configuration.IEndpointHandler<JaldeRaTreeNodeType>.GetOwner(JaldeRaTreeNodeType endpoint)
            {
                // HasOwner is checked first, so GetOwner is only asked about an endpoint that
                // already has an owner.
                if (zendpointhandler.HasOwner(Convert(endpoint)))
                {
                    Lib.Configuration.AuthLevel al;
                    string manager;
                    this.zendpointhandler.GetOwner(Convert(endpoint), out manager, out al);
                    return Convert(al);
                }

                // The fallback also goes through the name conversion, so General must exist in
                // both AuthLevel enums.
                return Convert(Lib.Configuration.AuthLevel.General);
            }
            /// <summary>
            /// Every node maps to the single call_action endpoint. Setting the owner of any node
            /// therefore changes the owner that GetOwner reports for all of them.
            /// </summary>
            void Mod.CallAction.configuration.IEndpointHandler<JaldeRaTreeNodeType>.SetOwner(JaldeRaTreeNodeType endpoint, AuthLevel authlevel)
            {
                this.zendpointhandler.SetOwner(Convert(endpoint), Convert(authlevel));
            }
            /// <summary>
            /// <see cref="IEndpointHandler{TEndpoint}.Convert(TEndpoint)"/>
            /// </summary>
            /// <param name="endpoint"></param>
            /// <returns></returns>
            public JaldeRaTreeNodeType Convert(ConfigEndpoint endpoint)
            {
                // The enums share no numbering; the call-action settings have one endpoint,
                // call_action, which stands for the tree's root node.
                return JaldeRaTreeNodeType.GeneralSettings;
            }
            /// <summary>
            /// <see cref="IEndpointHandler{TEndpoint}.Convert(TEndpoint)"/>
            /// </summary>
            /// <param name="endpoint"></param>
            /// <returns></returns>
            public ConfigEndpoint Convert(JaldeRaTreeNodeType endpoint)
            {
                // Every node of the call-action tree is owned through the one call-action endpoint.
                return ConfigEndpoint.call_action;
            }
            /// <summary>
            /// <see cref="IEndpointHandler{TEndpoint}.Convert(AuthLevel)"/>
            /// <para>Converts an <see cref="AuthLevel"/> defined in Brivevan.Cs.Lib.Configuration to an instance of <see cref="AuthLevel"/> defined in Brivevan.Cs.Mod.CallAction.configuration.</para>
            /// </summary>
            /// <param name="authlevel"></param>
            /// <returns></returns>
            public AuthLevel Convert(Lib.Configuration.AuthLevel authlevel)
            {
                // Maps by member name, not by numeric value. For example, General becomes the
                // string "General" and is then parsed into the module's enum. A name that exists
                // in only one of the two enums makes Enum.Parse throw ArgumentException.
                return (AuthLevel)Enum.Parse(typeof(AuthLevel), authlevel.ToString());
            }
            /// <summary>
            /// <see cref="IEndpointHandler{TEndpoint}.Convert(AuthLevel)"/>
            /// <para>Converts an <see cref="AuthLevel"/> defined in Brivevan.Cs.Mod.CallAction.configuration to an instance of <see cref="AuthLevel"/> defined in Brivevan.Cs.Lib.Configuration.</para>
            /// </summary>
            /// <param name="authlevel"></param>
            /// <returns></returns>
            public Lib.Configuration.AuthLevel Convert(AuthLevel authlevel)
            {
                // The same name round trip in the other direction. Both AuthLevel enums must keep
                // matching member names for either conversion to work.
                return (Lib.Configuration.AuthLevel)Enum.Parse(typeof(Lib.Configuration.AuthLevel), authlevel.ToString());
            }
        }
        /// <summary>
        /// Grants the feature only under the CallAction license. Each Require call names a
        /// component type that Init, or the log-file handler later on, reads back with GetArgument.
        /// </summary>
        public cCallActionConfig()
            : base(new FeatureLicense[] { FeatureLicense.CallAction })
        {
            this.RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequirePreComponent<IniData, cIniData>();
            this.RequireBackendComponent<ZydeskUserIdentifier, global::Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();
            this.RequireBackendComponent<ProfileProvider, Features.License.Components.cProfileProvider>();
            this.RequireLoginComponent<ConfigEndpointHandler<ConfigEndpoint>, Features.Configuration.Components.cConfigEndpointHandler>();
            this.RequireFeatureComponent<TrayIcon, cTrayIcon>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        /// <summary>
        /// <see cref="AbstractComponent.Init(DataGetter)"/>
        /// </summary>
        /// <param name="data"></param>
        protected override void Init(out cCallActionConfig data)
        {
            // Kept in a field because the button, save and restart handlers still need its
            // Configurator and ExternalApply after Init returns.
            this.conf = this.GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            // The other dependencies are needed only during Init, so they stay in locals.
            ConfigurationStructure s = this.GetArgument<ConfigurationStructure>();
            ZydeskUserIdentifier uid = this.GetArgument<ZydeskUserIdentifier>();
            ProfileProvider prvd = this.GetArgument<ProfileProvider>();
            ConfigEndpointHandler<ConfigEndpoint> zendpointhandler = this.GetArgument<ConfigEndpointHandler<ConfigEndpoint>>();
            LanguageConfig lang = this.GetArgument<LanguageConfig>();

            // Stub button whose caption falls back to "CallAction Configuration". Clicking it
            // opens the module's dialog through configButton_Click.
            Button stubbutton = new Button();
            stubbutton.Text = lang.EntryString(LanguageIdentifiers.callaction_configuration, "CallAction Configuration");
            stubbutton.Click += new EventHandler(this.configButton_Click);
            IniData Inidata = this.GetArgument<IniData>();
            // Adds a "CallAction" endpoint node under Base_Administration, then puts the button on
            // that endpoint as an EmptyControl terminal.
            this.conf.RegisterEndpointNode(s.Base_Administration, "CallAction", ConfigEndpoint.call_action);
            this.conf.RegisterTerminal(ConfigEndpoint.call_action, new FormTerminals<ConfigEndpoint>.EmptyControl<Button>(ConfigEndpoint.call_action, stubbutton));

            // The component hands itself out as its data. Dependents therefore get the same
            // instance whose Config, TaskbarNotifier and StartStopCallActionTSMenuItem are filled
            // in further down.
            data = this;
            this.taskbarNotifier = new TaskbarNotifier();
            // When UsingTunnel is set, host and port come from the misc file's tunnel values.
            // Otherwise they are split out of the ini's DB_Server string.
            MiscData md = new MiscData(Inidata.Misc_Path);
            // Both values start empty, and the port stays empty when the server string cannot be
            // split.
            string dbadr = "";
            string dbport = "";
            if (md.UsingTunnel)
            {
                dbadr = md.Tunneled_DBAdr;
                dbport = md.Tunneled_DBPort;
            }
            else
            {
                DataSource ds = new DataSource(Inidata.DB_Server);
                int port;
                if (ds.ConvertToHostAndPort(out dbadr, out port))
                {
                    // A port of 0 leaves dbport empty. For example, a parsed port of 1433 gives
                    // dbport "1433", while 0 gives "".
                    if (port != 0)
                        dbport = port.ToString();
                }
            }

            // Bundles the catalog, host, port, user and password from the ini for the module's SQL
            // load and save.
            var sqlDat = new Mod.CallAction.configuration.MSSQLSaveLoadConfiguration.SQLData(Inidata.DB_Catalog, dbadr, dbport, Inidata.DB_UserID, Inidata.DB_Password);
            // Bound to ConfigIDs.callaction_profile on call_action through the configurator's
            // string entry handler, so Load and Save on it read and write that stored entry.
            this.comB = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.call_action, ConfigIDs.callaction_profile, this.conf.StringConfigEntryHandler);
            // One adapter instance handles the auth-level conversion just below and is also passed
            // to the module for owner queries.
            Endpointhandler eph = new Endpointhandler(zendpointhandler);
            // Converts the user's active auth level by name from the library enum into the
            // module's enum before the configuration is built.
            var authlevel = eph.Convert(uid.ZydeskUser.ActiveAuthLevel);
            var agentnr = uid.ZydeskUser.ID.Value;
            // Passes the active license profile's id to the module as text.
            var activeprofile = prvd.ActiveProfile.ProfileId.Value.ToString();
            Dictionary<CallActionConfiguration.LanguageTokens, string> tokenmap = GetLanguageMap(lang);
            // The module receives everything it needs in one call: database data, auth level,
            // profile id, agent number, the owner adapter and the translated texts.
            this.config = new ZyDeskCallActionConfiguration(sqlDat, authlevel, activeprofile, agentnr, eph, tokenmap);

            // The combobox control is passed with an as cast, so a control that is not a ComboBox
            // would arrive as null. The initial profile list is built only after this hand-over.
            this.config.ChangeCbox(this.comB.Control as ComboBox);
            this.config.BuildInitialProfileList();

            // Registered once the module has its list. Load then writes the stored profile into
            // the combobox, and InitializeConfiguration runs with that value in place. Save
            // afterwards stores whatever value the combobox holds once initialization is done.
            this.conf.RegisterTerminal(this.comB);

            this.conf.Configurator.Load(this.comB);
            this.config.InitializeConfiguration();
            this.conf.Configurator.Save(this.comB);
            // From here on, each restart request from the module saves the profile and applies the
            // configuration externally.
            this.config.RestartListners += new CallActionConfigEventHandler(config_RestartListners);

            // The tray icon is fetched only after the configuration is set up, because the tray
            // items below call into the notifier and the log path.
            TrayIcon tray = this.GetArgument<TrayIcon>();

            // The string given to the constructor is replaced at once by the Text assignment with
            // another language entry. Every menu item below follows the same pattern.
            ToolStripMenuItem tsMenu_callAction = new ToolStripMenuItem("CallAction");
            tsMenu_callAction.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction);
            tsMenu_callAction.DropDownDirection = ToolStripDropDownDirection.Default;
            tsMenu_callAction.DisplayStyle = ToolStripItemDisplayStyle.Text;

            // Parent item for the log entries, added to the tray under the key "logs".
            ToolStripMenuItem tsMenu_logging = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.callaction_logs));
            tsMenu_logging.Text = lang.EntryString(LanguageIdentifiers.trayicon_logs);
            tsMenu_logging.DropDownDirection = ToolStripDropDownDirection.Default;
            tsMenu_logging.DisplayStyle = ToolStripItemDisplayStyle.Text;

            ToolStripMenuItem tsMenu_logging_openLogfile = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.callaction_log_file));
            tsMenu_logging_openLogfile.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_log);
            tsMenu_logging_openLogfile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsMenu_logging_openLogfile.Click += new EventHandler(this.openLastLogfile_Click);

            ToolStripMenuItem tsMenu_callAction_showLastBalloon = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.callaction_show_last_balloon));
            tsMenu_callAction_showLastBalloon.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_show_last_balloon_message);
            tsMenu_callAction_showLastBalloon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsMenu_callAction_showLastBalloon.Click += new EventHandler(this.showLastBalloonTSMenuItem_Click);

            // Stored in the field so StartStopCallActionTSMenuItem exposes the same instance that
            // appears in the tray.
            this.startStopCallActionTSMenuItem = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.callaction_start));
            this.startStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_start);
            this.startStopCallActionTSMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;

            // The drop-down items name "callaction" or "logs" as their parent key, and both
            // parents are added before their children. "callaction" goes to layer L_5 and "logs"
            // to layer L_4.
            tray.AddItem("callaction", tsMenu_callAction, TrayIcon.Layer.L_5);
            tray.AddDropDownItem("callaction_showLastBalloonTSMenuItem", tsMenu_callAction_showLastBalloon, "callaction");
            tray.AddDropDownItem("callaction_startStopCallActionTSMenuItem", this.startStopCallActionTSMenuItem, "callaction");

            tray.AddItem("logs", tsMenu_logging, TrayIcon.Layer.L_4);
            tray.AddDropDownItem("callaction_openLastLogfileTSMenuItem", tsMenu_logging_openLogfile, "logs");

        }

        /// <summary>
        /// Builds the text table the module uses for its dialogs and messages, with one entry for
        /// each LanguageTokens member listed. Dictionary.Add throws on a repeated key, so each
        /// token may appear only once here.
        /// </summary>
        private Dictionary<CallActionConfiguration.LanguageTokens, string> GetLanguageMap(LanguageConfig lang)
        {
            Dictionary<CallActionConfiguration.LanguageTokens, string> andret = new Dictionary<CallActionConfiguration.LanguageTokens, string>();

            // Only the first few entries and the version entry pass a fallback string to
            // EntryString, such as "OK" or "Cancel". The rest call it with the identifier alone.
            andret.Add(CallActionConfiguration.LanguageTokens.L_OK, lang.EntryString(LanguageIdentifiers.ok, "OK"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CANCEL, lang.EntryString(LanguageIdentifiers.cancel, "Cancel"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_APPLY, lang.EntryString(LanguageIdentifiers.settings_button_apply, "Apply"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_DEFAULT, lang.EntryString(LanguageIdentifiers.settings_button_default, "Default"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CREATE, lang.EntryString(LanguageIdentifiers.callaction_create, "Create"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_DELETE, lang.EntryString(LanguageIdentifiers.callaction_delete, "Delete"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NEW_PROFILE_NAME, lang.EntryString(LanguageIdentifiers.callaction_new_profile_name));
            andret.Add(CallActionConfiguration.LanguageTokens.L_SELECT_PROFILE, lang.EntryString(LanguageIdentifiers.callaction_select_profile));
            andret.Add(CallActionConfiguration.LanguageTokens.L_VERSION, lang.EntryString(LanguageIdentifiers.callaction_version, "version"));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CALL_ACTION, lang.EntryString(LanguageIdentifiers.callaction_configuration));
            andret.Add(CallActionConfiguration.LanguageTokens.L_GENERAL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_general_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_MISC_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_misc_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_MISC_SETTINGS_TRANSFORM_CALLS, lang.EntryString(LanguageIdentifiers.callaction_misc_settings_transform_calls));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_log_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_ENABLE_LOG, lang.EntryString(LanguageIdentifiers.callaction_log_settings_enable_log));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_NR_OF_LOG_FILES, lang.EntryString(LanguageIdentifiers.callaction_log_settings_nr_of_log_files));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_MAX_LOG_SIZE, lang.EntryString(LanguageIdentifiers.callaction_log_settings_max_log_size));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_BROWSE, lang.EntryString(LanguageIdentifiers.callaction_log_settings_browse));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_LOG_FILE_PATH, lang.EntryString(LanguageIdentifiers.callaction_log_settings_log_file_path));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_LOG_FILE_PATH_INVALID, lang.EntryString(LanguageIdentifiers.callaction_log_settings_log_file_path_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_MAX_LOG_SIZE_INVALID, lang.EntryString(LanguageIdentifiers.callaction_log_settings_max_log_size_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOG_SETTINGS_NR_OF_LOG_FILES_INVALID, lang.EntryString(LanguageIdentifiers.callaction_log_settings_nr_of_log_files_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_DEVICE_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_device_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_BLACKLIST_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_blacklist_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_BLACKLIST_SETTINGS_BLACKLIST_FILE_PATH, lang.EntryString(LanguageIdentifiers.callaction_blacklist_settings_blacklist_files));
            andret.Add(CallActionConfiguration.LanguageTokens.L_BLACKLIST_SETTINGS_BLACKLISTED_NUMBERS, lang.EntryString(LanguageIdentifiers.callaction_blacklist_settings_blacklisted_numbers));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_TEST_ALL_REGEX, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_test_all_regex));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_TEST_ALL_REGEX_FAILED_VALIDATION, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_test_all_regex_failed_validation));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_CREATE_TRANSLATION, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_create_translation));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_REMOVE_TRANSLATION, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_remove_translation));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_MULTI_REGEX_TEST_DIALOG, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_multi_regex_test_dialog));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS_REGEX_TEST_DIALOG, lang.EntryString(LanguageIdentifiers.callaction_numbertranslation_settings_regex_test_dialog));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_ORIGIN_MATCH, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_origin_match));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_TEST_NUMBER_MATCHES, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_test_number_matches));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_NUMBER_LIST, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_number_list));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_CREATE_REGEX_MATCH, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_create_regex_match));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_REMOVE_REGEX_MATCH, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_remove_regex_match));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_REGEX_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_regex_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_TEST_REGEX, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_test_regex));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_MATCH, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_number_regex_match));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_MATCH_INVALID, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_number_regex_match_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_REPLACE_INVALID, lang.EntryString(LanguageIdentifiers.callaction_numberorigin_settings_number_regex_replace_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_CREATE_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_create_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_REMOVE_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_remove_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_ORIGINS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_active_call_origins));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_TYPES, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_active_call_types));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_ALLOWED_PARAMETERS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_allowed_parameters));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_BALLOON_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_balloon_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_BALLOON_POPUP_TEXT, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_balloon_popup_text));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_BALLOON_POPUP_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_balloon_popup_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL_DEFAULT_BROWSER_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url_default_browser_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL_DEFAULT_BROWSER_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url_default_browser_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url_local_browser_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_REUSE_BROWSER, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url_local_browser_reuse_browser));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_url_local_browser_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_RUNAUTO_ACTION, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_runauto_action));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_RUNAUTO_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_runauto_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_RUNAUTO_COMMAND, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_runauto_command));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_RUNAUTO_COMMAND_INVALID, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_runauto_command_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_INCOMING_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_incomming_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_PICKUP_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_pickup_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_OUTGOING_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_outgoing_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_HOLD_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_hold_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_RESUME_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_resume_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ENDING_CALL_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_event_ending_call_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_URL_INVALID, lang.EntryString(LanguageIdentifiers.callaction_url_not_valid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_URL_NOT_SPECIFIED, lang.EntryString(LanguageIdentifiers.callaction_url_not_specified));
            andret.Add(CallActionConfiguration.LanguageTokens.L_RUNTIME_ERROR, lang.EntryString(LanguageIdentifiers.callaction_runtime_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_RUNAUTO_LOAD_ERROR, lang.EntryString(LanguageIdentifiers.callaction_runauto_load_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_NO_PROFILE_AVAILABLE, lang.EntryString(LanguageIdentifiers.callaction_no_profile_available));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_SAVE_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_save_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_LOAD_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_load_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_DEFAULT_CONFIG_LOAD_ERROR, lang.EntryString(LanguageIdentifiers.callaction_default_config_load_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_LOAD_DEFAULT_SETTINGS_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_load_default_settings_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_NOT_VALID_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_not_valid_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_VERYFY_DELETE_PROFIE, lang.EntryString(LanguageIdentifiers.callaction_config_verify_delete_profile));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CONFIG_DELETE_ERROR, lang.EntryString(LanguageIdentifiers.callaction_config_delete_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_PROFILE_ALLREADY_EXISTS, lang.EntryString(LanguageIdentifiers.callaction_profile_allready_exists));
            andret.Add(CallActionConfiguration.LanguageTokens.L_PROFILE_ALLREADY_EXISTS_AT_PATH, lang.EntryString(LanguageIdentifiers.callaction_profile_allready_exists_at_path));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CREATE_PROFILE_ERROR, lang.EntryString(LanguageIdentifiers.callaction_create_profile_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_DEFAULT_PROFILE_NOT_EXISTS_NEW_GENERATED, lang.EntryString(LanguageIdentifiers.callaction_default_profile_not_exists_new_generated));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_BALLOON_MESSAGE_INVALID, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_balloon_message_invalid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_PARAMETER_TAG_INVALID, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_parameter_tag_invalid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_PARAMETER_TAG_COUNT_INVALID, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_parameter_tag_count_invalid));
            andret.Add(CallActionConfiguration.LanguageTokens.L_URL_NAVIGATE_ERROR, lang.EntryString(LanguageIdentifiers.callaction_url_navigate_error));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CALLERLOOKUP_SETTINGS, lang.EntryString(LanguageIdentifiers.callaction_callerlookup_settings));
            andret.Add(CallActionConfiguration.LanguageTokens.L_EVENT_ACTION_SETTINGS_ONLY_MATCHED_CALLER_LOOKUP, lang.EntryString(LanguageIdentifiers.callaction_event_action_settings_only_matched_caller_lookup));
            andret.Add(CallActionConfiguration.LanguageTokens.L_CALLERLOOKUP_SETTINGS_CALLER_LOOKUP_FILE_PATH, lang.EntryString(LanguageIdentifiers.callaction_callerlookup_settings_caller_lookup_file));

            return andret;
        }

        /// <summary>
        /// Displays the notifier's last message again from the tray.
        /// </summary>
        private void showLastBalloonTSMenuItem_Click(object sender, EventArgs e)
        {
            this.taskbarNotifier.ShowLastMessage();
        }

        /// <summary>
        /// Opens the module's current log file. When the file does not exist, a warning is shown
        /// instead, made of the translated text followed directly by the path, and nothing is
        /// started.
        /// </summary>
        private void openLastLogfile_Click(object sender, EventArgs e)
        {
            // The path is asked for on each click, so the existence check uses the log file that
            // is current at that moment.
            string path = Mod.CallAction.Logger.GetCurrentLogPath();
            if (!File.Exists(path))
            {
                // Language config is fetched again through GetArgument, because Init kept it only
                // in a local.
                LanguageConfig languageconfig = this.GetArgument<LanguageConfig>();
                MessageBox.Show(languageconfig.EntryString(LanguageIdentifiers.callaction_diplay_log_file_error) + path, languageconfig.EntryString(LanguageIdentifiers.error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The log file path is passed straight to Process.Start.
            Process.Start(path);
        }

        /// <summary>
        /// Handler for the module's RestartListners event, and the order matters. The profile is
        /// saved first. The snapshot is then refreshed, so a later cancelled dialog falls back to
        /// this saved value. Only then is ExternalApply called with the module's event arguments.
        /// </summary>
        private void config_RestartListners(object o, EventArgs e)
        {

            this.conf.Configurator.Save(this.comB);

            this.oldProfile = this.comB.Value;

            this.conf.ExternalApply(e);

        }

        private void configButton_Click(object sender, EventArgs e)
        {

            // Snapshot taken before the dialog, so the cancel branch has a value to restore.
            this.oldProfile = this.comB.Value;

            // ShowDialog is modal, so the profile decision below happens only after the dialog has
            // closed.
            DialogResult dr = this.config.ShowDialog();

            // Only OK saves the combobox's current profile. Any other DialogResult goes to the
            // restore branch.
            if (dr == DialogResult.OK)
            {
                this.conf.Configurator.Save(this.comB);
            }
            else
            {
                //// if the user cancels, revert the selected profile to the old one, so nothing gets changed!
                this.comB.Value = this.oldProfile;
            }
        }
    }
}
