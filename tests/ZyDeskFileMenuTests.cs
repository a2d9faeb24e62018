using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The File menu of ZyDesk.exe (041) through the program's own classes. Print and print preview
    /// need an installed printer, which Mono takes from a CUPS server; there is none here.
    /// </summary>
    public class ZyDeskFileMenuTests : GateKeeperLoopback
    {
        [Fact]
        public void TheConnectionsItemOpensTheWindowListingEachConnectionWithItsState()
        {
            // As cConnections and cGateKeeper join them: the item over the status bar's connections.
            using (var status = new ConnectionStatus())
            {
                status.RegisterConnection(gk);
                var item = (ToolStripItemProvider)System.Activator.CreateInstance(typeof(ConnectionStatus).Assembly.GetType(
                    "Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems.Connections"), "file_connections", "misc", status);

                item.Checked = true;
                Assert.False(item.Checked);
                Assert.True(status.ConnectionWindow.Visible);
                ListView list = Find<ListView>(status.ConnectionWindow);
                Assert.Equal(new[] { "ClientManager", "disconnected" },
                    list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                status.ConnectionWindow.Close();
                status.Close();
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
