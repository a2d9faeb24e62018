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

        public event GroupTreeEventHandler GroupSelected;

        public ZGroupDisplay(UserBaseProvider userbaseprovider, ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ZydeskUserIdentifier identifier)
            : base("GroupDisplay")
        {
            groupTree = new GroupTree { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            groupTree.SetUserBaseProvider(userbaseprovider);
            groupTree.DataSelected += groupTree_DataSelected;
            panel1.Controls.Add(groupTree);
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
            if (GroupSelected != null)
                GroupSelected(this, new GroupTreeEventArgs(e.Node.Identifier, e.DataCollection ?? new User[0], e.IsUserAction, e.IsPoweUpAction));
        }
    }
}
