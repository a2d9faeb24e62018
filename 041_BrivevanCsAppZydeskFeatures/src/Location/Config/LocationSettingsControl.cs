/*
 * A WinForms settings panel with a check box bound to config.promptLocation and a combo box
 * offering two AuthLevelConfig choices. The constructor loads the current values into the
 * controls, first replacing any other auth level with SkipWhenPossible. Both event handlers write
 * each change straight back into config.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Location.Config
{
    public partial class LocationSettingsControl : UserControl
    {
        private ZydeskUserIdentifier zydeskUserIdentifier;
        private LanguageConfig langconf;
        private LocationConfig config;

        public ComboBox LevelComboBox
        {
            get { return levelComboBox; }
        }

        public LocationSettingsControl(AuthLevel ownauthlevel, LanguageConfig langconf, ZydeskUserIdentifier zydeskUserIdentifier, LocationConfig config)
        {
            this.config = config;
            this.langconf = langconf;
            this.zydeskUserIdentifier = zydeskUserIdentifier;
            // InitializeComponent has to run first, because Localize and the item setup below both
            // use the controls it creates.
            InitializeComponent();
            Localize();

            ListItem<AuthLevelConfig> itemAlways = new ListItem<AuthLevelConfig>(AuthLevelConfig.AlwaysShow, langconf.EntryString(LanguageIdentifiers.user_settings_always_show, "Always show"));
            ListItem<AuthLevelConfig> itemSkipWhenPossible = new ListItem<AuthLevelConfig>(AuthLevelConfig.SkipWhenPossible, langconf.EntryString(LanguageIdentifiers.user_settings_skip_when_possible, "Skip when possible"));
            // The CheckedChanged handler is already wired at this point, so a change here writes
            // the same value back to config.
            showLoginCheckBox.Checked = config.promptLocation.Value;

            levelComboBox.Items.Add(itemAlways);
            levelComboBox.Items.Add(itemSkipWhenPossible);
            // Any level other than the two offered is reset to SkipWhenPossible, so exactly one of
            // the two combo items matches.
            if (config.Authlevel != AuthLevelConfig.AlwaysShow && config.Authlevel != AuthLevelConfig.SkipWhenPossible)
            {
                config.Authlevel = AuthLevelConfig.SkipWhenPossible;
            }

            // Setting SelectedItem raises SelectedIndexChanged, which writes the selected level
            // back to config. Any value other than AlwaysShow falls to the default branch.
            switch (config.authlevel.Value.Data)
            {
                case AuthLevelConfig.AlwaysShow:
                    levelComboBox.SelectedItem = itemAlways;
                    break;
                default:
                    levelComboBox.SelectedItem = itemSkipWhenPossible;
                    break;
            }
        }

        private void levelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because only ListItem<AuthLevelConfig> items are added to the combo
            // box.
            config.Authlevel = ((ListItem<AuthLevelConfig>)levelComboBox.SelectedItem).Data;
        }

        private void showLoginCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            config.promptLocation.Value = showLoginCheckBox.Checked;
        }

        public void OnSave()
        {
        }

        private void Localize()
        {
            labelLevel.Text = langconf.EntryString(LanguageIdentifiers.user_settings_start_profile_window, "Start Profile window");
            showLoginCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_show_login, "Always show the Login window");
        }
    }
}
