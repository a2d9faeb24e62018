/*
 * Builds the operator settings section. OperatorConfig registers one node under the interface base
 * node and passes it as the parent to each settings class. Each of those classes registers its own
 * endpoint node and the terminal it reads from. Every value is read back through a property that
 * returns the terminal's current Value. Node has to exist before the child classes are built,
 * which is why it is set first.
 */
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Config
{
    /// <summary>
    /// The operator settings page: the call shortcuts, the lines the call window listens to
    /// (subscription), the softphone window and, on BroadWorks, the user's BroadWorks password.
    /// </summary>
    public class OperatorConfig
    {
        public OperatorConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure structure, LanguageConfig langconf, LicenseManager licenseManager,
            GroupProvider groupProvider, LicenseModuleMapProvider moduleMap, UserBaseProvider userBaseProvider, bool isBroadworks)
        {
            // The label is localized, and every child below hangs under this node.
            Node = configuration.RegisterNode(structure.Base_Interface, langconf.EntryString(LanguageIdentifiers.operator_settings));
            Shortcuts = new Shortcuts(configuration, Node, langconf);
            // Subscription is the only child that also gets the user base provider.
            Subscription = new Subscription(configuration, Node, langconf, userBaseProvider);
            SoftphoneConfig = new SoftphoneConfig(configuration, Node, langconf);
            // BroadWorksConfig is created only for BroadWorks, so callers must check the
            // BroadWorks property for null.
            if (isBroadworks)
            {
                BroadWorks = new BroadWorksConfig(configuration, Node, langconf);
            }
        }

        public TreeNode Node { get; private set; }
        public Shortcuts Shortcuts { get; private set; }
        public Subscription Subscription { get; private set; }
        public SoftphoneConfig SoftphoneConfig { get; private set; }
        /// <summary>Null unless the PBX is BroadWorks.</summary>
        public BroadWorksConfig BroadWorks { get; private set; }
    }

    /// <summary>Whether the softphone window is docked in the main window.</summary>
    public class SoftphoneConfig
    {
        private readonly FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> docked;

        public SoftphoneConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            // The endpoint node is registered before its checkbox terminal, and both use
            // operator_phonecall_display.
            configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.operator_settings_softphone_window), ConfigEndpoint.operator_phonecall_display);
            // The checkbox state is stored through the controller's string entry handler under
            // operator_softphone_docked.
            docked = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.operator_phonecall_display, ConfigIDs.operator_softphone_docked, configuration.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(LanguageIdentifiers.operator_settings_softphone_docked)
            };
            configuration.RegisterTerminal(ConfigEndpoint.operator_phonecall_display, docked);
        }

        /// <summary>
        /// Returns the checkbox's current value on each read.
        /// </summary>
        public bool Docked { get { return docked.Value; } }
    }

    /// <summary>The user's BroadWorks password, kept in the user's settings.</summary>
    public class BroadWorksConfig
    {
        private readonly FormTerminals<ConfigEndpoint>.TextBox.Password<ConfigIDs> password;

        public BroadWorksConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.operator_settings_broadworks), ConfigEndpoint.operator_broadworks);
            // A password box on the operator_broadworks endpoint, stored under
            // operator_broadworks_userpassword through the string entry handler.
            password = new FormTerminals<ConfigEndpoint>.TextBox.Password<ConfigIDs>(ConfigEndpoint.operator_broadworks, ConfigIDs.operator_broadworks_userpassword, configuration.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(LanguageIdentifiers.operator_settings_broadworks_user_password)
            };
            configuration.RegisterTerminal(ConfigEndpoint.operator_broadworks, password);
        }

        /// <summary>
        /// Returns the password box's current text on each read.
        /// </summary>
        public string UserPassword { get { return password.Value; } }
    }
}
