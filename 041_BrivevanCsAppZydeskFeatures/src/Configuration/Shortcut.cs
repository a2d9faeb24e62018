/*
 * Registers one key-shortcut terminal under a views node in the shortcuts part of the
 * configuration tree, then combines the key sequence the user stored there with a single key to
 * build a shortcut. Callers should check CanCreateShortcut before calling CreateShortcut.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class Shortcut
    {
        /// <summary>
        /// Assigned only in the constructor; its Value holds the stored key sequence.
        /// </summary>
        FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> terminal = null;
        public bool CanCreateShortcut
        {
            get
            {
                // False when nothing has been stored yet or the stored collection is empty.
                return terminal.Value != null && terminal.Value.Count > 0;
            }
        }
        public Shortcut(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig config, ConfigurationStructure content)
        {
            // The node is created first because RegisterTerminal below needs it as the terminal's
            // parent.
            TreeNode node_Shortcuts_Views = configuration.RegisterEndpointNode(content.Node_Shortcuts, config.EntryString(LanguageIdentifiers.menu_view), ConfigEndpoint.views);
            terminal = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.views, ConfigIDs.views_shortcut, configuration.StringConfigEntryHandler, configuration);
            terminal.Desc = config.EntryString(LanguageIdentifiers.user_settings_shortcuts_views_pre);
            terminal.Id = "ViewsPreShortcut";
            configuration.RegisterTerminal(node_Shortcuts_Views, terminal);
        }
        public KeyActionCollection CreateShortcut(Keys singlekey)
        {
            // Combines the stored sequence with a KeyDown and a KeyPress action for the same key,
            // without a null check on Value.
            return terminal.Value.MergeAnd(new KeyAction[] { new KeyAction(new KeyEventArgs(singlekey), KeyActionType.KeyDown, 0), new KeyAction(new KeyEventArgs(singlekey), KeyActionType.KeyPress, 0) });
        }
    }
}
