/*
 * Adds a "select all groups" toolbar item to the group display and acts as its own data object.
 * The item's shortcut comes from the user config. Checking the item selects the group tree's first
 * node and unchecks the item again, so it behaves like a button. When the configurator applies
 * settings, the item's tooltip shortcut is refreshed from the config.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cGroupShortcuts : FeatureComponent<cGroupShortcuts>
    {
        private ToolStripItemProvider selectAll;
        private GroupTree groupTree;
        UserConfig config;
        public cGroupShortcuts()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<UserConfig, cUserConfigcs>();
            RequireFeatureComponent<ZGroupDisplay, cZGroupDisplay>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint,ConfigIDs>, cConfiguration>();
        }

        protected override void Init(out cGroupShortcuts data)
        {
            // The component returns itself, because all of its work is done through the event
            // handlers it wires up here.
            data = this;
            var languageconfig = GetArgument<LanguageConfig>();
            groupTree = GetArgument<ZGroupDisplay>().GroupTree;
            config = GetArgument<UserConfig>();

            // The shortcut is read once here. Later changes reach the item only through the Apply
            // handler.
            selectAll = new ToolStripItemProvider("groupdisplayselectall", languageconfig.EntryString(LanguageIdentifiers.shortcutgroup_time), "", null, config.Shortcuts.SelectAllGroup);
            selectAll.CheckedChanged += selectAll_CheckedChanged;

            // Subscribing to Apply lets a shortcut changed in the settings reach the tooltip
            // without a restart.
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += cGroupShortcuts_Apply;
        }

        private void cGroupShortcuts_Apply(object sender, System.EventArgs e)
        {
            // Re-reads the shortcut from config, because the configurator may have changed it.
            selectAll.UpdateTooltipShortcut(config.Shortcuts.SelectAllGroup);
        }

        private void selectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (selectAll.Checked)
            {
                SelectAllGroup();
                // Resetting Checked raises CheckedChanged again, but the if guard above skips that
                // second call, so SelectAllGroup runs only once per click.
                selectAll.Checked = false;
            }
        }

        private void SelectAllGroup()
        {
            // Re-posts itself with BeginInvoke when called off the tree's thread, then returns
            // without waiting for the selection to happen.
            if (groupTree.InvokeRequired)
            {
                groupTree.BeginInvoke(new System.Windows.Forms.MethodInvoker(SelectAllGroup));
                return;
            }
            // Selects the first top-level node, which this code treats as "all groups". It assumes
            // the tree has at least one node.
            groupTree.SelectedNode = groupTree.Nodes[0];
        }
    }
}
