using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The group window: the tree of directory sections and groups. Selecting a node reports the
    /// node and the colleagues under it with GroupSelected.
    /// </summary>
    public class ZGroupDisplay : MdiChildForm
    {
        private readonly GroupTree groupTree;
        private readonly ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;
        private readonly TypeTerminal<string, ConfigEndpoint, ConfigIDs> selection;

        public event GroupTreeEventHandler GroupSelected;

        public ZGroupDisplay(UserBaseProvider userbaseprovider, ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ZydeskUserIdentifier identifier)
            : base("GroupDisplay")
        {
            groupTree = new GroupTree { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            groupTree.SetUserBaseProvider(userbaseprovider);
            groupTree.DataSelected += groupTree_DataSelected;
            panel1.Controls.Add(groupTree);
            // The user's last selected node (DataTree.GetSelectionForSave), selected again at the next start.
            this.configuration = configuration;
            selection = new TypeTerminal<string, ConfigEndpoint, ConfigIDs>(ConfigEndpoint.USER_PRIVATE, ConfigIDs.group_tree_cur_setting, configuration.StringConfigEntryHandler);
            configuration.RegisterTerminal(selection);
        }

        public GroupTree GroupTree
        {
            get { return groupTree; }
        }

        /// <summary>
        /// The custom users section; null unless custom users are licensed.
        /// </summary>
        public GroupTreeCustomSectionProvider GroupTreeCustomSectionProvider { get; set; }

        public new Font Font
        {
            get { return groupTree.Font; }
            set { groupTree.Font = value; }
        }

        public Color BackgroundColor
        {
            set
            {
                groupTree.BackColor = value;
                panel1.BackColor = value;
            }
        }

        /// <summary>
        /// Rebuilds the tree from its sections.
        /// </summary>
        public void UpdateTree()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateTree));
                return;
            }
            groupTree.IDataTree.UpdateTree();
        }

        private void groupTree_DataSelected(object sender, DataTreeDataEventArgs<User> e)
        {
            // The start's first selections (the layout's) come before the saved one is restored,
            // which follows once they are done; later selections are saved.
            if (!groupTree.RestoredAfterPowerup)
                groupTree.BeginInvoke(new MethodInvoker(() => { if (!groupTree.RestoredAfterPowerup) groupTree.RestoreSelection(selection.Value); }));
            else if (e.IsUserAction)
            {
                selection.Value = groupTree.GetSelectionForSave();
                configuration.Configurator.Save(selection);
            }
            if (GroupSelected != null)
                GroupSelected(this, new GroupTreeEventArgs(e.Node.Identifier, e.DataCollection ?? new User[0], e.IsUserAction, e.IsPoweUpAction));
        }
    }
}
