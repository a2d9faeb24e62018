/*
 * Builds an administration page on which tray icon menu items can be hidden for plain users.
 * TrayIcon registers a TrayIconConfigControl on the tray icon endpoint and implements IItemConfig:
 * items are fed in through AddTrayIconItem, and Hide answers whether an item is hidden.
 * ConfigCheckedListBox lists the IconItem objects. Unchecked rows are hidden items, and Value
 * returns their identifiers. The list is stored as one semicolon-separated string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

using Brivevan.Cs.Lib.Configuration;
using static Brivevan.Cs.Lib.Windows.Forms.TrayIcon;
using Brivevan.Cs.App.Zydesk.Features.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public partial class TrayIcon : IItemConfig
    {
        private TrayIconConfigControl configcontrol;

        /// <summary>
        /// The level passed to the constructor, which Hide uses.
        /// </summary>
        private AuthLevel authlevel;

        public TrayIcon(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confStructure, AuthLevel authlevel, LanguageConfig langconf)
        {
            configcontrol = new TrayIconConfigControl(configuration.StringConfigEntryHandler);

            this.authlevel = authlevel;

            // The page sits under the administration base node.
            TreeNode a = configuration.RegisterEndpointNode(confStructure.Base_Administration, langconf.EntryString(LanguageIdentifiers.settings_administration_tray_icon), ConfigEndpoint.trayicon);

            configuration.RegisterTerminal(ConfigEndpoint.trayicon, configcontrol);
        }
        
        bool IItemConfig.Hide(string identifier)
        {
            // Hides an item only for User level when it is in the hidden list. At any other level
            // nothing is hidden here.
            return authlevel == AuthLevel.User && configcontrol.Hide(identifier);
        }
        void IItemConfig.AddTrayIconItem(IconItem iconitem)
        {
            configcontrol.AddTrayIconItem(iconitem);
        }

        public class ConfigCheckedListBox : CheckedListBox, FormTerminals<ConfigEndpoint>.IConfigControl<List<string>>
        {
            private ItemCheckEventArgs lastonitemcheck;

            private TrayIconConfigControl config;

            public List<string> Value
            {
                get
                {
                    List<string> l = new List<string>();
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // Unchecked rows are hidden, so their identifiers make up Value.
                        if (!IsChecked(i))
                        {
                            // Rows that are not IconItem objects are skipped.
                            IconItem item = Items[i] as IconItem;
                            if (item != null)
                            {
                                l.Add(item.Identifier);
                            }
                        }
                    }
                    return l;
                }

                set
                {

                    // Starts with every row checked (visible), then unchecks each row whose
                    // identifier is in value. A null value leaves all rows visible.
                    for (int i = 0; i < Items.Count; i++)
                    {
                        SetItemChecked(i, true);
                    }

                    if (value != null)
                    {
                        foreach (string s in value)
                        {
                            for (int i = 0; i < Items.Count; i++)
                            {
                                IconItem item = Items[i] as IconItem;
                                if (item != null && item.Identifier.Equals(s))
                                {
                                    SetItemChecked(i, false);
                                    // Each identifier unchecks only the first matching row.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            public event EventHandler ValueChanged;

            public ConfigCheckedListBox()
            {
            }

            protected override void OnItemCheck(ItemCheckEventArgs ice)
            {
                // Stored before ValueChanged fires, so Value read from a handler reflects the
                // check in progress.
                lastonitemcheck = ice;

                base.OnItemCheck(ice);

                OnValueChanged(EventArgs.Empty);
            }

            private bool IsChecked(int index)
            {
                // ItemCheck fires before the state changes, so the pending NewValue is used for
                // the row being changed.
                if (lastonitemcheck != null)
                {
                    if (lastonitemcheck.Index.Equals(index))
                    {
                        return lastonitemcheck.NewValue == CheckState.Checked;
                    }
                }
                return this.GetItemChecked(index);
            }

            private void OnValueChanged(EventArgs e)
            {
                if (null != ValueChanged)
                    ValueChanged(this, e);
            }

            internal void Init(TrayIconConfigControl config)
            {
                this.config = config;
                // Clearing first stops a repeated Init from adding rows twice. Items are listed in
                // the order they were added.
                this.Items.Clear();
                foreach (IconItem i in config.items)
                {
                    Items.Add(i);
                }
            }
        }

        internal partial class TrayIconConfigControl : FormTerminals<ConfigEndpoint>.StringControl<List<string>, ConfigIDs, ConfigCheckedListBox>
        {
            public bool Hide(string identifier)
            {
                return hiddenItems.Contains(identifier);
            }

            /// <summary>
            /// Identifiers of the tray items currently hidden. Hide checks against this list.
            /// </summary>
            private List<string> hiddenItems;

            /// <summary>
            /// The rows come only from this list through Init, so items added after Init do not
            /// appear in the box until Init runs again.
            /// </summary>
            internal List<IconItem> items;

            private void TrayIconConfigControl_ValueChanged(object sender, EventArgs e)
            {
                // A null Value keeps the previous hidden list instead of clearing it.
                if (Value != null)
                {
                    hiddenItems.Clear();
                    hiddenItems.AddRange(Value);
                }
            }

            protected override void ControlInit(ConfigCheckedListBox control)
            {
                control.Init(this);

                base.ControlInit(control);
            }

            public void AddTrayIconItem(IconItem iconitem)
            {
                // Appends without checking for duplicates.
                items.Add(iconitem);
            }

            protected override List<string> FromString(string s)
            {
                List<String> l = new List<string>();
                if (s != null)
                {
                    // Splitting "a;b" gives [a, b]. An empty string gives one empty entry.
                    foreach (string v in s.Split(";".ToCharArray()))
                    {
                        l.Add(v);
                    }
                }
                return l;
            }

            protected override string ToString(List<string> t)
            {
                StringBuilder sb = new StringBuilder();
                if (t != null)
                {
                    foreach (string v in t)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(";");
                        }
                        sb.Append(v);
                    }
                }
                return sb.ToString();
            }
        }
    }
}
