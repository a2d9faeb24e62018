/*
 * Keeps the startup and exit layout settings in sync between stored configuration and the
 * StartupExitControl panel. Three string terminals hold the autosave flag, the chosen startup
 * layout and a per-profile record of the last opened layout. When the first two change, they push
 * their values into the control, and the BeforeApply handler copies the control's values back
 * before configuration is applied. The last-layout record packs one entry per profile into a
 * single string: LoadInMap unpacks it at construction, and SaveFromMap rebuilds it whenever
 * SetLastLayout records a layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.WpfControls;
using System.Windows.Controls;
using Brivevan.Cs.Lib.NAudioManager;
using static Brivevan.Cs.App.Zydesk.Features.Layout.StartupExitControl;
using Brivevan.Cs.App.Zydesk.Features.Layout.Config;
using System.Net.Mail;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using System.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.Layout.Config
{
    /// <summary>
    /// Wrapper for StartupExit feature.
    /// </summary>
    public class StartupExit
    {
        #region fields

        private const string logId = "StartupExit";

        /// <summary>
        /// Autosave flag, stored as text under the startup_window_state endpoint.
        /// </summary>
        private TypeTerminal<string, ConfigEndpoint, ConfigIDs> autosave;

        /// <summary>
        /// Startup choice: a layout id, the USE_LAST_LAYOUT_SET marker, or empty.
        /// </summary>
        private TypeTerminal<string, ConfigEndpoint, ConfigIDs> start;

        /// <summary>
        /// Stored under USER_PRIVATE, unlike the other two terminals, as profileId=layoutId entries
        /// joined by '|'.
        /// </summary>
        private TypeTerminal<string, ConfigEndpoint, ConfigIDs> lastsetidterminal;
 
        private StartupExitControl control;

        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;
        #endregion

        /// <summary>
        /// last startup layout id 
        /// </summary>
        public string StartLayoutId
        {
            get {
                // A stored value with this prefix is rewritten to the last-layout marker and
                // saved, so the check below then resolves it to the remembered layout.
                if (this.start.Value.StartsWith("_HIDDEN_EXIT")) {
                    this.start.Value = StartupExitControl.USE_LAST_LAYOUT_SET;
                    this.configuration.Configurator.Save(this.start);
                }
                    // With the marker set, the result is the layout remembered for the active
                    // profile, which is empty if none was recorded.
                    if(this.start.Value == StartupExitControl.USE_LAST_LAYOUT_SET){
                        return this.lastusedlayoutid;
                    }
                return this.start.Value;
            }
        }

        /// <summary>
        /// boolean describing whether layout is saved at exit
        /// </summary>
        public bool AutoSaveLayout
        {
            get
            {
                bool result;
                // Unset or unparsable text counts as true, which matches what
                // autosave_ValueChanged writes back.
                if (bool.TryParse(this.autosave.Value, out result))
                {
                    return result;
                }
                else
                    return true;
            }
        }


        /// <summary>
        /// Layout id remembered for the active profile; it stays empty until LoadInMap finds one or
        /// SetLastLayout sets it.
        /// </summary>
        private string lastusedlayoutid = string.Empty;

        /// <summary>
        /// Maps profile id to last layout id and mirrors the text in lastsetidterminal.
        /// </summary>
        private  Dictionary<int, string> profile_layout_map = new Dictionary<int, string>();

        private Profile activeprofile;

        /// <summary>
        /// Separators of the stored record: '|' between profile entries and '=' between a profile
        /// id and its layout id.
        /// </summary>
        private char profiledelimiter = '|';
        private char tokendelimiter = '=';

        /// <summary>
        /// standard constructor for binding config ids to control.
        /// </summary>
        public StartupExit(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            StartupExitControl control,ZydeskUserIdentifier zydeskuseridentifier, Profile activeprofile)
        {
            this.control = control;
            this.configuration = configuration;
            this.activeprofile = activeprofile;
            this.autosave = new TypeTerminal<string, ConfigEndpoint, ConfigIDs>( ConfigEndpoint.startup_window_state, ConfigIDs.window_layout_autosave, this.configuration.StringConfigEntryHandler);
            this.start = new TypeTerminal<string, ConfigEndpoint, ConfigIDs>( ConfigEndpoint.startup_window_state, ConfigIDs.window_startup_startuplayout, this.configuration.StringConfigEntryHandler);
            this.lastsetidterminal = new TypeTerminal<string, ConfigEndpoint, ConfigIDs>(ConfigEndpoint.USER_PRIVATE, ConfigIDs.window_startup_lastsetid, configuration.StringConfigEntryHandler);

            // These handlers push terminal values into the control; configuration_BeforeApply
            // copies values in the opposite direction.
            this.autosave.ValueChanged += autosave_ValueChanged;
            this.start.ValueChanged += start_ValueChanged;

            FormTerminals<ConfigEndpoint>.EmptyControl<StartupExitControl> targetControlTerminal =
                new FormTerminals<ConfigEndpoint>.EmptyControl<StartupExitControl>(ConfigEndpoint.startup_window_state, this.control);
            this.configuration.RegisterTerminal(autosave);
            this.configuration.RegisterTerminal(start);
            this.configuration.RegisterTerminal(lastsetidterminal);
            this.configuration.RegisterTerminal(ConfigEndpoint.startup_window_state, targetControlTerminal);

            this.configuration.BeforeApply += configuration_BeforeApply;

            // Reads lastsetidterminal and activeprofile, both assigned above, so this call must
            // stay after them.
            this.LoadInMap();
        }

        private void LoadInMap()
        {
            this.profile_layout_map.Clear();
            // If nothing is stored, the map stays empty and no layout is remembered.
            if (string.IsNullOrEmpty(this.lastsetidterminal.Value))
            {
                this.lastusedlayoutid = string.Empty;
                return;
            }

            // Text without '=' is a bare layout id and is credited to the active profile; for
            // example, "L1" with active profile 4 gives {4: "L1"}.
            if (this.lastsetidterminal.Value.IndexOf(tokendelimiter) < 0)
            {
                //old config 
                this.profile_layout_map.Add(this.activeprofile.ProfileId.Value, this.lastsetidterminal.Value);            }
            else
            {
                // Example: "3=L1|7=L2" gives {3: "L1", 7: "L2"}. Pieces that do not split into
                // exactly two tokens are skipped, while a profile id that int.Parse cannot read,
                // or a repeated id passed to Add, throws.
                string[] all_tuples = this.lastsetidterminal.Value.Split(profiledelimiter);
                foreach (string t in all_tuples)
                {
                    string[] tokens = t.Split(tokendelimiter);
                    if (tokens.Length == 2)
                    {
                        this.profile_layout_map.Add(int.Parse(tokens[0]), tokens[1]);
                    }
                }
            }

            // With active profile 7, the example above yields "L2". A missing entry gives empty,
            // because TryGetValue sets the out field to null on failure and it is reset here.
            if(!this.profile_layout_map.TryGetValue(this.activeprofile.ProfileId.Value, out this.lastusedlayoutid))
            {
                this.lastusedlayoutid = string.Empty;
            }
        }

        private void SaveFromMap()
        {
            // The active profile's entry is overwritten while other entries are kept; for example,
            // {3: "L1", 7: "L2"} with active profile 7 and new id "L9" becomes "3=L1|7=L9", in the
            // dictionary's enumeration order.
            this.profile_layout_map[this.activeprofile.ProfileId.Value] = this.lastusedlayoutid;
            StringBuilder sb = new StringBuilder();
            foreach(int key in this.profile_layout_map.Keys)
            {
                if(sb.Length>0)
                { sb.Append(this.profiledelimiter); }
                sb.AppendFormat("{0}{1}{2}", key, this.tokendelimiter, this.profile_layout_map[key]);
            }
            // This only changes the terminal value; SetLastLayout persists it with
            // Configurator.Save.
            this.lastsetidterminal.Value = sb.ToString();
        }

        /// <summary>
        /// Function for setting the id of the last openend layout
        /// </summary>
        /// <param name="lastset"></param>
        public void SetLastLayout(Layoutset lastset)
        {
             if (lastset != null)
             {
                 // A set derived from another layout is remembered by its origin id; otherwise it
                 // is remembered by its own LayoutID.
                 if (!string.IsNullOrEmpty(lastset.OriginLayoutId))
                 {
                     this.lastusedlayoutid = lastset.OriginLayoutId;
                 }
                 else
                 {
                     this.lastusedlayoutid = lastset.LayoutID;
                 }
             }
             else
             {
                 this.lastsetidterminal.Value = "";
             }
            this.SaveFromMap();
            // The rebuilt record is saved immediately instead of waiting for a configuration
            // apply.
            this.configuration.Configurator.Save(this.lastsetidterminal);
            Log.LogOkTopLevel(StartupExit.logId, "StartupExit: saving last layoutset id: " + this.lastusedlayoutid);
        }


        private void start_ValueChanged(object sender, EventArgs e)
        {
            // The control's setter selects the matching radio button and list entry for this
            // value.
            this.control.StartupLayout = this.start.Value;
        }

        private void autosave_ValueChanged(object sender, EventArgs e)
        {
            bool result;
            // An invalid stored flag is replaced by "True" and saved, so the stored text and the
            // checkbox agree.
            if (!bool.TryParse(this.autosave.Value, out result))
            {
                result = true;
                this.autosave.Value = result.ToString();
                this.configuration.Configurator.Save(this.autosave);
            }
            this.control.AutosaveEnabled = result;
        }

        private void configuration_BeforeApply(object sender, EventArgs e)
        {
            // Copies the user's edits from the control into the terminals just before
            // configuration applies them.
            this.autosave.Value = this.control.AutosaveEnabled.ToString();
            this.start.Value = this.control.StartupLayout;
        }

        
    }
}
