/*
 * Registers fourteen shortcut boxes, one per operator call action, on the operator_shortcuts
 * endpoint. The constructor first stores the controller and the localized group name, because Box
 * reads both. It then registers the endpoint node and creates every box through Box. Box binds
 * each box to its config id and registers it with the controller. Each property returns its box's
 * current KeyActionCollection, so a changed binding shows on the next read.
 */
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Config
{
    /// <summary>
    /// The key bindings of the operator's call actions, under the operator_shortcuts endpoint. Each
    /// property reads the box's current value.
    /// </summary>
    public class Shortcuts
    {
        /// <summary>
        /// Kept in a field because Box uses it after it is called from the constructor.
        /// </summary>
        private readonly ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;
        /// <summary>
        /// The localized group name. The same text labels the endpoint node and sets every box's
        /// Group.
        /// </summary>
        private readonly string group;

        /// <summary>
        /// One box per shortcut, each filled by a Box call in the constructor.
        /// </summary>
        private readonly FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> pickown, dialuser, dialnumber, endcall, hold, resume, transferdirect,
            transfer, redirect, toggleownforward, xfertovm, transferto, cleardialfield, togglebuttonlayout;

        public Shortcuts(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            // Both fields must be set before the first Box call. Otherwise Box would build boxes
            // with a null controller and group.
            this.configuration = configuration;
            group = langconf.EntryString(LanguageIdentifiers.operator_settings_shortcuts);
            // The endpoint node is registered before any terminal is attached to it.
            configuration.RegisterEndpointNode(parent, group, ConfigEndpoint.operator_shortcuts);
            // Id takes a fixed name, while Desc takes the localized text shown to the user.
            pickown = Box(ConfigIDs.operator_shortcut_pickown, "Pickown", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_pick_own_call));
            dialuser = Box(ConfigIDs.operator_shortcut_dialuser, "Dialuser", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_dial_user));
            dialnumber = Box(ConfigIDs.operator_shortcut_dialnumber, "Dialnumber", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_dial_number));
            endcall = Box(ConfigIDs.operator_shortcut_end, "EndCall", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_end_call));
            hold = Box(ConfigIDs.operator_shortcut_hold, "Hold", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_hold_call));
            resume = Box(ConfigIDs.operator_shortcut_resume, "Resume", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_resume_call));
            transferdirect = Box(ConfigIDs.operator_shortcut_transferdirect, "TransferDirect", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_transfer_call_direct));
            transfer = Box(ConfigIDs.operator_shortcut_transfer, "Transfer", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_transfer_call));
            redirect = Box(ConfigIDs.operator_shortcut_redirect, "Redirect", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_redirect));
            toggleownforward = Box(ConfigIDs.operator_shortcut_toggle_own_forward, "ToggleOwnForward", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_toggle_own_forward));
            xfertovm = Box(ConfigIDs.operator_shortcut_xfer_to_vm, "XferToVM", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_transfer_to_voice_mail));
            transferto = Box(ConfigIDs.operator_shortcut_transferto, "TransferTo", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_transfer_to));
            // This config id comes from the softphone ids, yet the box sits on the shortcuts
            // endpoint like the others.
            cleardialfield = Box(ConfigIDs.operator_softphone_cleardialfield, "ClearDialField", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_cleardialfield));
            togglebuttonlayout = Box(ConfigIDs.operator_shortcut_toggle_button_layout, "ToggleButtonLayout", langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_operator_toggle_button_layout));
        }

        /// <summary>
        /// Creates a box on the shortcuts endpoint for the given config id and passes the
        /// controller to it as well. It sets the box's description, name and group, registers the
        /// box, and returns it so the caller can keep it in its field.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> Box(ConfigIDs id, string name, string desc)
        {
            var box = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.operator_shortcuts, id, configuration.StringConfigEntryHandler, configuration)
            {
                Desc = desc,
                Id = name,
                Group = group,
            };
            // Without this registration the controller would not know about the box on the
            // operator_shortcuts endpoint.
            configuration.RegisterTerminal(ConfigEndpoint.operator_shortcuts, box);
            return box;
        }

        /// <summary>
        /// Each property reads its box's Value on every call; nothing is cached here.
        /// </summary>
        public KeyActionCollection Pickown => pickown.Value;
        public KeyActionCollection Dialuser => dialuser.Value;
        public KeyActionCollection Dialnumber => dialnumber.Value;
        public KeyActionCollection EndCall => endcall.Value;
        public KeyActionCollection Hold => hold.Value;
        public KeyActionCollection Resume => resume.Value;
        public KeyActionCollection TransferDirect => transferdirect.Value;
        public KeyActionCollection Transfer => transfer.Value;
        public KeyActionCollection Redirect => redirect.Value;
        public KeyActionCollection ToggleOwnForward => toggleownforward.Value;
        public KeyActionCollection XferToVM => xfertovm.Value;
        public KeyActionCollection TransferTo => transferto.Value;
        public KeyActionCollection ClearDialField => cleardialfield.Value;
        public KeyActionCollection ToggleButtonLayout => togglebuttonlayout.Value;
    }
}
