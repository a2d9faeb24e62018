/*
 * Lets users choose which main menu items are hidden. MenuConfig works out whether the current
 * user counts as an admin and registers a MenuConfigControl on the customization page.
 * registerForm forwards each menu item the form adds to AddMenuItem, keyed by its path. In the
 * CheckedListBoxConfig a checked row is a visible item and an unchecked row is a hidden one. Value
 * turns the unchecked rows into item IDs, which are stored as one semicolon-separated string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using ToolStripItemProvider = Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Config
{
    public partial class MenuConfig
    {
        private MenuConfigControl configcontrol;

        public MenuConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf, ZydeskUser loggedin, ConfigEndpointHandler<ConfigEndpoint> endpointhandler)
        {
            // By default, any level other than User counts as admin.
            bool isadmin = loggedin.ActiveAuthLevel != AuthLevel.User;

            string username;
            AuthLevel authlevel;
            // When the endpoint has an owner, admin status instead requires an active level at
            // least as high as the owner's. This can turn a non-User into a non-admin.
            if (endpointhandler.GetOwner(ConfigEndpoint.app_customization, out username, out authlevel))
            {
                isadmin = loggedin.ActiveAuthLevel >= authlevel;
            }

            configcontrol = new MenuConfigControl(configuration.StringConfigEntryHandler, isadmin);

            configcontrol.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_application_customize_menu);

            configuration.RegisterTerminal(ConfigEndpoint.app_customization, configcontrol);
        }

        internal void registerForm(ZydeskForm form)
        {
            form.MenuItemAdded += new ZydeskForm.MenuItemAddedHandler(form_MenuItemAdded);
        }

        void form_MenuItemAdded(object sender, ZydeskForm.MenuItem eventArgs)
        {
            // Strips mnemonic markers, so the path "&File" is listed as "File".
            configcontrol.AddMenuItem(eventArgs.Item, eventArgs.Path.Replace("&", ""));
        }

        public class CheckedListBoxConfig : CheckedListBox, FormTerminals<ConfigEndpoint>.IConfigControl<List<string>>
        {
            /// <summary>
            /// Holds the ItemCheck event still in progress. WinForms raises ItemCheck before the
            /// new state is applied.
            /// </summary>
            private ItemCheckEventArgs lastonitemcheck;

            private MenuConfigControl config;

            public List<string> Value
            {
                get
                {
                    List<string> l = new List<string>();
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // An unchecked row means hidden, so only unchecked rows contribute their
                        // ItemID. Display names are mapped back to IDs through itemNameMap.
                        if (!IsChecked(i))
                        {
                            String key = Items[i] as String;
                            if (key != null)
                            {
                                l.Add(config.itemNameMap[key].ItemID);
                            }
                        }
                    }
                    return l;
                }
                set
                {
                    // Starts with every row checked (visible), then unchecks the rows whose ID
                    // appears in value. A null value leaves everything visible.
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
                                string key = Items[i] as String;
                                if (key != null && !String.IsNullOrEmpty(key))
                                {
                                    // The break means each ID unchecks at most the first matching
                                    // row. IDs with no row are ignored.
                                    if (config.itemNameMap[key].ItemID.Equals(s))
                                    {
                                        SetItemChecked(i, false);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            public event EventHandler ValueChanged;

            protected override void OnItemCheck(ItemCheckEventArgs ice)
            {
                // Stored before ValueChanged fires, so handlers that read Value already see the
                // pending state.
                lastonitemcheck = ice;

                base.OnItemCheck(ice);

                OnValueChanged(EventArgs.Empty);
            }

            private bool IsChecked(int index)
            {
                // During ItemCheck, GetItemChecked still returns the old state, so the pending
                // NewValue is used for that one index.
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

            internal void Init(MenuConfigControl config)
            {
                this.config = config;
                this.Items.Clear();
                // Rows are the keys of the sorted menuItems, so they are listed by name and
                // admin-only items are left out.
                foreach (String s in config.menuItems.Keys)
                {
                    Items.Add(s);
                }
            }
        }

        internal partial class MenuConfigControl : FormTerminals<ConfigEndpoint>.StringControl<List<string>, ConfigIDs, CheckedListBoxConfig>
        {
            private Boolean isadmin;

            public bool Hide(string identifier)
            {
                return hiddenItems.Contains(identifier);
            }

            /// <summary>
            /// Maps each display name to its item, admin items included. A later item with the same
            /// name replaces the earlier one.
            /// </summary>
            internal Dictionary<String, IExtendedToolStripItem> itemNameMap;

            internal List<string> hiddenItems;

            /// <summary>
            /// Maps names to IDs for the non-admin items shown in the list, sorted by name.
            /// </summary>
            internal SortedList<String, String> menuItems;

            protected override void ControlInit(CheckedListBoxConfig control)
            {
                control.Init(this);
                control.Width  = 250;
                control.Height = 200;

                base.ControlInit(control);
            }

            private void MenuConfigControl_ValueChanged(object sender, EventArgs e)
            {
                // Replaces the hidden list with the IDs of the currently unchecked rows.
                hiddenItems.Clear();
                hiddenItems.AddRange(Value);
            }

            public void AddMenuItem(IExtendedToolStripItem menuItem, String name)
            {
                // Items without an ID cannot be stored in the hidden list, so they are skipped.
                if (menuItem.ItemID == null) return;
                itemNameMap[name] = menuItem;
                // Only the first item with a given name is coloured, listed or hidden. Later
                // duplicates only update itemNameMap.
                if (!menuItems.ContainsKey(name))
                {
                    // Admin items are marked red and kept out of the list, so they cannot be
                    // hidden here.
                    if (menuItem.IsAdmin)
                    {
                        menuItem.ToolStripItem.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        menuItems.Add(name, menuItem.ItemID);
                    }
                    // A hidden item stays visible but red for admins and is made invisible for
                    // everyone else.
                    if (hiddenItems.Contains(menuItem.ItemID))
                    {
                        if (isadmin)
                        {
                            menuItem.ToolStripItem.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            menuItem.ToolStripItem.Visible = false;
                        }
                    }
                }
            }

            protected override List<string> FromString(string s)
            {
                List<String> l = new List<string>();
                if (s != null)
                {
                    // "a;b" gives [a, b]. An empty string gives one empty entry, and null gives an
                    // empty list.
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
                        // The separator is written only between entries, so [a, b] becomes "a;b"
                        // and an empty or null list becomes "".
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
