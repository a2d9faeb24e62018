/*
 * A settings control that picks whose lines the call window listens to. The mode comes from
 * whichever of three radio buttons is checked, and only Custom enables the checked user list.
 * Serialize writes the mode name, a ';', and the checked users' Dn values joined by '|'.
 * Deserialize reverses this, but it can only check users already in the list. CustomAvailable must
 * therefore be set before Deserialize, or stored users are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Config
{
    /// <summary>
    /// Chooses whose lines the operator's call window listens to: the users in the gantt, the
    /// users of the own security group, or a custom list. Stored as "mode;dn|dn|...".
    /// </summary>
    public class SubscribeControl : UserControl
    {
        /// <summary>
        /// Serialize writes these names and Deserialize parses them back, so renaming a member
        /// breaks stored values.
        /// </summary>
        public enum Mode
        {
            GanttOnly,
            OwnSecurityGroup,
            Custom
        }

        /// <summary>
        /// Checked by default, so a new control reports GanttOnly. The three buttons share one
        /// panel and so act as one radio group.
        /// </summary>
        private readonly RadioButton gantt = new RadioButton { AutoSize = true, Checked = true };
        private readonly RadioButton group = new RadioButton { AutoSize = true };
        private readonly RadioButton custom = new RadioButton { AutoSize = true };
        private readonly CheckedListBox users = new CheckedListBox { CheckOnClick = true, Height = 200, Width = 300 };
        private readonly Label selected = new Label { AutoSize = true };
        /// <summary>
        /// Never null, because the CustomAvailable setter replaces null with an empty array.
        /// </summary>
        private UserBase[] available = new UserBase[0];

        public SubscribeControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { gantt, group, custom, selected, users });
            Controls.Add(panel);
            Size = new System.Drawing.Size(320, 320);
            // The list is usable only while Custom is checked.
            custom.CheckedChanged += (s, e) => users.Enabled = custom.Checked;
            // The list starts disabled to match the default gantt choice.
            users.Enabled = false;
        }

        public void Localize(LanguageConfig langconf)
        {
            gantt.Text = langconf.EntryString(LanguageIdentifiers.user_settings_operator_user_subscriptions_subscribe_gantt_only);
            group.Text = langconf.EntryString(LanguageIdentifiers.user_settings_operator_user_subscriptions_subscribe_own_security_group);
            custom.Text = langconf.EntryString(LanguageIdentifiers.user_settings_operator_user_subscriptions_subscribe_custom);
            selected.Text = langconf.EntryString(LanguageIdentifiers.user_settings_operator_user_subscriptions_selected);
        }

        public Mode SubscribeMode
        {
            // Custom wins over the group choice, and anything else gives GanttOnly.
            get { return custom.Checked ? Mode.Custom : group.Checked ? Mode.OwnSecurityGroup : Mode.GanttOnly; }
        }

        /// <summary>The users offered for the custom list; a checked user stays checked when still offered.</summary>
        public UserBase[] CustomAvailable
        {
            set
            {
                // The checked Dn values are read before the list is cleared, because Clear drops
                // the check marks.
                HashSet<string> keep = new HashSet<string>(CustomSelected.Select(u => u.Dn));
                available = value ?? new UserBase[0];
                users.Items.Clear();
                // A user stays checked if its Dn was checked before. For example, with a checked
                // and a new list [a, b], a is checked and b is not.
                foreach (UserBase u in available)
                    users.Items.Add(new Item(u), keep.Contains(u.Dn));
            }
        }

        public UserBase[] CustomSelected
        {
            get { return users.CheckedItems.Cast<Item>().Select(i => i.User).ToArray(); }
        }

        public string Serialize()
        {
            // The checked users are written whatever the mode. For example, Custom with users a
            // and b gives "Custom;a|b", and GanttOnly with none gives "GanttOnly;".
            return SubscribeMode + ";" + string.Join("|", CustomSelected.Select(u => u.Dn));
        }

        /// <summary>Sets mode and custom list from the stored text; an unknown mode gives GanttOnly.</summary>
        public void Deserialize(string s)
        {
            // The text is split at the first ';' only. Null becomes an empty string, which fails
            // to parse and falls back to GanttOnly.
            string[] parts = (s ?? "").Split(new char[] { ';' }, 2);
            Mode mode;
            // Parsing is case-sensitive, and a number also parses: "2" gives Custom.
            if (!Enum.TryParse(parts[0], out mode))
                mode = Mode.GanttOnly;
            // Exactly one radio button is set from the parsed mode.
            gantt.Checked = mode == Mode.GanttOnly;
            group.Checked = mode == Mode.OwnSecurityGroup;
            custom.Checked = mode == Mode.Custom;
            // Without a part after ';' the set is empty, so every user is unchecked.
            HashSet<string> dns = new HashSet<string>(parts.Length > 1 ? parts[1].Split('|') : new string[0]);
            // Only users already in the list can be checked. A stored Dn with no matching item is
            // lost.
            for (int i = 0; i < users.Items.Count; i++)
                users.SetItemChecked(i, dns.Contains(((Item)users.Items[i]).User.Dn));
        }

        /// <summary>
        /// Wraps a user so the list displays DisplayName through ToString while keeping the
        /// UserBase for the selection.
        /// </summary>
        private class Item
        {
            public readonly UserBase User;
            public Item(UserBase user) { User = user; }
            public override string ToString() { return User.DisplayName; }
        }
    }
}
