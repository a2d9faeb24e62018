/*
 * Holds the user-editable Sametime settings: an enabled check box, username, password and JVM
 * path. The constructor adds a Sametime endpoint to the configuration tree, creates the four
 * terminals bound to their ConfigIDs keys, and registers them with the configurator. Toggling the
 * check box enables or disables the other three fields. Apply in the configurator is passed on as
 * configChanged, and the properties read each terminal's current value when called.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Terminals = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime
{
    class SametimeConfig
    {
        Terminals.TextBox.String<ConfigIDs> username;
        Terminals.TextBox.Password<ConfigIDs> password;
        Terminals.FileBox<ConfigIDs> jvmPath;
        Terminals.CheckBox<ConfigIDs> enabled;

        /// <summary>
        /// Reads the check box at call time, so after an Apply listeners see the applied state.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled.Value;
            }
        }
        public string Username
        {
            get
            {
                return username.Value;
            }
        }
        public string Password
        {
            get
            {
                return password.Value;
            }
        }
        public string JvmPath
        {
            get
            {
                return jvmPath.Value;
            }
        }
        /// <summary>
        /// Raised for every configurator Apply, not only when a Sametime value changed; listeners
        /// re-read the properties to find what changed.
        /// </summary>
        public event EventHandler configChanged;


        public SametimeConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, LanguageConfig langconf, TreeNode presenceNode)
        {
            // The endpoint must be registered before terminals are registered against
            // ConfigEndpoint.SametimeConnection.
            configuration.RegisterEndpointNode(presenceNode, langconf.EntryString(LanguageIdentifiers.cfgendpointSametime), ConfigEndpoint.SametimeConnection);

            // Each terminal is tied to the same endpoint and persists through the configurator's
            // string entry handler under its own ConfigIDs key.
            enabled = new Terminals.CheckBox<ConfigIDs>(ConfigEndpoint.SametimeConnection, ConfigIDs.stm_enabled, configuration.StringConfigEntryHandler);
            enabled.Desc = langconf.EntryString(LanguageIdentifiers.cfgSametimeEnabled);

            username = new Terminals.TextBox.String<ConfigIDs>(ConfigEndpoint.SametimeConnection, ConfigIDs.stm_username, configuration.StringConfigEntryHandler);
            username.Desc = langconf.EntryString(LanguageIdentifiers.cfgSametimeUsername);
            password = new Terminals.TextBox.Password<ConfigIDs>(ConfigEndpoint.SametimeConnection, ConfigIDs.stm_password, configuration.StringConfigEntryHandler);
            password.Desc = langconf.EntryString(LanguageIdentifiers.cfgSametimePassword);

            // The filter string follows the file dialog format of description|pattern pairs: one
            // entry for .dll files and one for all files.
            jvmPath = new Terminals.FileBox<ConfigIDs>(ConfigEndpoint.SametimeConnection, ConfigIDs.stm_jvmpath, configuration.StringConfigEntryHandler, "dll files (*.dll)|*.dll|All files (*.*)|*.*");
            jvmPath.Desc = langconf.EntryString(LanguageIdentifiers.cfgSametimeJVMPath);
            jvmPath.BrowsebuttonText = langconf.EntryString(LanguageIdentifiers.dlgBrowse) + "...";

            // Registration order sets the order in which the fields are passed to the
            // configurator: enabled first, then username, password and JVM path.
            configuration.RegisterTerminal(ConfigEndpoint.SametimeConnection, enabled);
            configuration.RegisterTerminal(ConfigEndpoint.SametimeConnection, username);
            configuration.RegisterTerminal(ConfigEndpoint.SametimeConnection, password);
            configuration.RegisterTerminal(ConfigEndpoint.SametimeConnection, jvmPath);

            // Subscribing after the terminals exist lets the handler touch all three dependent
            // fields safely.
            enabled.ValueChanged += enabled_ValueChanged;
            configuration.Apply += configuration_Apply;
        }

        void configuration_Apply(object sender, EventArgs e)
        {
            OnConfigChanged(sender, e);
        }

        /// <summary>
        /// Keeps the credential and path fields editable only while the check box is ticked;
        /// unticking greys them out without clearing their values.
        /// </summary>
        void enabled_ValueChanged(object sender, EventArgs e)
        {
            username.Enabled = enabled.Value;
            password.Enabled = enabled.Value;
            jvmPath.Enabled = enabled.Value;
        }
        /// <summary>
        /// Raises configChanged with EventArgs.Empty rather than forwarding the Apply event's
        /// arguments.
        /// </summary>
        void OnConfigChanged(object sender, EventArgs e)
        {
            if (configChanged != null)
                configChanged(sender, EventArgs.Empty);
        }
    }
}
