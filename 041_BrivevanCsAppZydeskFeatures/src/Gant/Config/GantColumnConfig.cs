/*
 * Lets the user choose which Gantt grid columns to hide and set a custom column text, both as
 * configuration terminals on the app_gantcustomization endpoint. The outer class builds both
 * terminals. It then forwards each column the grid announces through GantColumnAdded into the
 * column control's list of TextIds and texts. The column control stores its value as the
 * semicolon-joined TextIds of the unchecked list entries. Its checked list box maps each shown
 * display name back to a TextId through itemNameMap. A change to either setting flags the
 * configuration as needing a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Config
{
    using User = Brivevan.Cs.Mod.User.User;
    public partial class GantColumnConfig
    {
        /// <summary>
        /// Column-choice terminal. It is also the target for columns forwarded from the grid's
        /// GantColumnAdded event.
        /// </summary>
        private GantColumnConfigControl gantconfigcontrol;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> customColumnText;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

        /// <summary>
        /// Read from the text terminal on each access, so it always returns that terminal's current
        /// value.
        /// </summary>
        public string CustomColumnText
        {
            get { return this.customColumnText.Value; }
        }

        public GantColumnConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf, ZydeskUser loggedin, ConfigEndpointHandler<ConfigEndpoint> endpointhandler, IGant<User> gant)
        {
            this.configuration = configuration;
            // Default when no owner level is found: every auth level except Agent sees the column
            // list.
            var visible = loggedin.ActiveAuthLevel != AuthLevel.Agent;
            // An owner level reported for app_customization replaces the default. For example, an
            // owner level equal to the user's active level shows the list, and a higher one hides
            // it.
            if (endpointhandler.GetOwner(ConfigEndpoint.app_customization, out var unused, out var level))
            {
                visible = loggedin.ActiveAuthLevel >= level;
            }

            // The control is created before the GantColumnAdded subscription below, so
            // gant_GantColumnAdded always has a target.
            this.gantconfigcontrol = new GantColumnConfigControl(this.configuration, visible)
            {
                Desc = langconf.EntryString(LanguageIdentifiers.user_settings_application_select_gant_columns)
            };
            this.configuration.RegisterTerminal(ConfigEndpoint.app_gantcustomization, this.gantconfigcontrol);

            // From here on, each column the grid announces is added to the column control's list.
            gant.GantColumnAdded += gant_GantColumnAdded;

            this.customColumnText = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.app_gantcustomization, ConfigIDs.gant_columns_custom_column_text, this.configuration.StringConfigEntryHandler);
            this.customColumnText.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_custom_column_text, "Custom Column Text");
            this.configuration.RegisterTerminal(ConfigEndpoint.app_gantcustomization, this.customColumnText);
            this.customColumnText.ValueChanged += this.CustomColumnText_ValueChanged;
        }

        /// <summary>
        /// Only flags the configuration as needing a restart; the new text is not applied anywhere
        /// in this handler.
        /// </summary>
        private void CustomColumnText_ValueChanged(object sender, EventArgs e)
        {
            configuration.RequireRestart = true;
        }

        /// <summary>
        /// Null TextIds and repeated TextIds are filtered out inside AddGantColumnItem.
        /// </summary>
        private void gant_GantColumnAdded(object sender, IGridColumn<User> column)
        {
            this.gantconfigcontrol.AddGantColumnItem(column);
        }

        #region Inner Classes

        internal partial class GantColumnConfigControl : FormTerminals<ConfigEndpoint>.StringControl<List<string>, ConfigIDs, CheckedListBoxConfig>
        {
            /// <summary>
            /// Shared controller, used here only to set RequireRestart.
            /// </summary>
            private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

            /// <summary>
            /// Maps each display name shown in the list box to its column TextId. Init rebuilds it,
            /// and the list box reads it whenever it converts between check states and TextIds.
            /// </summary>
            internal Dictionary<string, string> itemNameMap;
            /// <summary>
            /// TextIds of the hidden columns. The value-change handler refreshes it from Value, and
            /// Hide queries it.
            /// </summary>
            internal List<string> hiddenItems;
            /// <summary>
            /// Maps TextId to display text for every column announced so far. It is sorted by
            /// TextId, so Init adds names in TextId order.
            /// </summary>
            internal SortedList<string, string> gantColumnItems;

            /// <summary>
            /// Wie im OverView CompanyAvailableControl.Hide(TimeWindowOverview.LegendItem identifier)
            /// </summary>
            public bool Hide(string identifier)
            {
                // True only for TextIds that were unchecked as of the last value change.
                return this.hiddenItems.Contains(identifier);
            }

            protected override void ControlInit(CheckedListBoxConfig control)
            {
                control.Init(this);//initial mit einträgen ausstatten, sonst funktioniert auto-selection nicht
                control.Width = 250;
                control.Height = 350;
                // Sorting changes only the display order. Items stay display-name strings, so
                // itemNameMap lookups are unaffected.
                control.Sorted = true;//angehängt
                base.ControlInit(control);
            }

            private void GantColumnConfigControl_ValueChanged(object sender, EventArgs e)
            {
                // The list is replaced, not merged, so a column that is checked again drops out.
                // For example, a Value of ["colB"] leaves hiddenItems exactly ["colB"].
                this.hiddenItems.Clear();
                this.hiddenItems.AddRange(this.Value);

                this.configuration.RequireRestart = true;
            }

            /// <summary>
            /// Keeps the first text for a repeated TextId. New entries reach the list box only when
            /// Init next rebuilds it from gantColumnItems.
            /// </summary>
            public void AddGantColumnItem(IGridColumn<User> gantColumnItem)
            {
                if (gantColumnItem.TextId == null)
                    return;
                if (!this.gantColumnItems.ContainsKey(gantColumnItem.TextId))
                    this.gantColumnItems.Add(gantColumnItem.TextId, gantColumnItem.Text);
            }

            /// <summary>
            /// Parses the stored setting: null or "" gives an empty list, and "colA;colB" gives
            /// ["colA","colB"].
            /// </summary>
            protected override List<string> FromString(string s)
            {
                var r = new List<string>();
                if (!string.IsNullOrEmpty(s))
                {
                    foreach (var I in s.Split(';').DefaultIfEmpty(s))
                        r.Add(I);
                }

                return r;
            }

            /// <summary>
            /// Inverse of FromString, with separators only between items. ["colA","colB"] gives
            /// "colA;colB", and a null or empty list gives "".
            /// </summary>
            protected override string ToString(List<string> t)
            {
                var r = new StringBuilder();

                if (t != null)
                {
                    foreach (var item in t)
                    {
                        if (r.Length > 0)
                            r.Append(";");
                        r.Append(item);
                    }
                }
                return r.ToString();
            }
        }

        /// <summary>
        /// Checked entries are visible columns and unchecked entries are hidden ones. Value
        /// therefore carries the TextIds of the unchecked entries.
        /// </summary>
        public class CheckedListBoxConfig : CheckedListBox, FormTerminals<ConfigEndpoint>.IConfigControl<List<string>>
        {
            /// <summary>
            /// Args of the most recent ItemCheck, which hold that item's pending new state.
            /// </summary>
            private ItemCheckEventArgs lastonitemcheck;
            GantColumnConfigControl gantcolumnconfig;

            public List<string> Value 
            {
                get 
                {
                    var r = new List<string>();
                    // Example: with "Name A" mapped to colA unchecked and "Name B" mapped to colB
                    // checked, the result is ["colA"]. Entries that are not strings are skipped.
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        if (!this.IsChecked(i))
                        {
                            if (this.Items[i] is string key)
                            {
                                r.Add(this.gantcolumnconfig.itemNameMap[key]);
                            }
                        }
                    }
                    return r;
                }
                set 
                {
                    // Checks every entry first (all visible), then unchecks only the entries whose
                    // mapped TextId appears in value. A TextId with no matching entry is ignored.
                    for (int index = 0; index < this.Items.Count; index++)
                    {
                        this.SetItemChecked(index, true);
                    }

                    if (value != null)
                    {
                        foreach (var item in value)
                        {
                            for (int index = 0; index < this.Items.Count; index++)
                            {
                                if (this.Items[index] is string id && !string.IsNullOrEmpty(id) && this.gantcolumnconfig.itemNameMap[id].Equals(item))
                                {
                                    this.SetItemChecked(index, false);
                                    // Stops at the first match because Init adds each display name
                                    // only once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            public event EventHandler ValueChanged;

            protected override void OnItemCheck(ItemCheckEventArgs ice)
            {
                // ItemCheck fires before the list box stores the new state. The args are saved
                // first so that IsChecked, reached through Value by ValueChanged listeners, sees
                // the pending state.
                this.lastonitemcheck = ice;
                base.OnItemCheck(ice);
                this.OnValueChanged(EventArgs.Empty);
            }

            /// <summary>
            /// For the index of the last ItemCheck this returns the pending NewValue. Every other
            /// index returns the stored state.
            /// </summary>
            private bool IsChecked(int index)
            {
                if (this.lastonitemcheck != null)
                {
                    if (this.lastonitemcheck.Index.Equals(index))
                        return this.lastonitemcheck.NewValue == CheckState.Checked;
                }
                return this.GetItemChecked(index);
            }

            private void OnValueChanged(EventArgs e)
            {
                if (this.ValueChanged != null)
                    this.ValueChanged(this, e);
            }

            /// <summary>
            /// Rebuilds the entries and itemNameMap from gantColumnItems, clearing both first so a
            /// repeated Init does not duplicate names.
            /// </summary>
            internal void Init(GantColumnConfigControl config)
            {
                this.gantcolumnconfig = config;
                this.Items.Clear();
                this.gantcolumnconfig.itemNameMap.Clear();

                //Set Item
                foreach (var key in config.gantColumnItems.Keys)
                {
                    //add names of timeGridColumns in checklistbox
                    var name = config.gantColumnItems[key];
                    // Two TextIds that share one display name cannot both be shown, because the
                    // map is keyed by name. The first in TextId order wins, and the later one is
                    // only logged.
                    if (!this.Items.Contains(name))
                    {
                        this.Items.Add(config.gantColumnItems[key]);
                        gantcolumnconfig.itemNameMap.Add(config.gantColumnItems[key], key);
                    }
                    else
                        Log.LogWarningLowLevel("GantColumnConfig", $"{name} ({key}) already added!");
                }
            }
        }

        #endregion
    }
}
