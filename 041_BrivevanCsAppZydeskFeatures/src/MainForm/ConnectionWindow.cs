using System;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// The connections window: every connection of the status bar with its state, and Connect and
    /// Disconnect for the one selected.
    /// </summary>
    public class ConnectionWindow : MdiChildForm
    {
        private readonly ConnectionStatus status;
        private readonly ListView list = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, Dock = DockStyle.Fill };
        private readonly Button connect = new Button { AutoSize = true };
        private readonly Button disconnect = new Button { AutoSize = true };

        public ConnectionWindow(ConnectionStatus status)
            : base("ConnectionWindow")
        {
            this.status = status;
            list.Columns.Add("", 240);
            list.Columns.Add("", 160);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(disconnect);
            buttons.Controls.Add(connect);
            panel1.Controls.Add(list);
            panel1.Controls.Add(buttons);
            ClientSize = new Size(420, 260);
            connect.Click += (s, e) => { if (SelectedIndex >= 0) status.connectConnection(SelectedIndex); UpdateList(); };
            disconnect.Click += (s, e) => { if (SelectedIndex >= 0) status.disconnectConnection(SelectedIndex); UpdateList(); };
            VisibleChanged += (s, e) => { if (Visible) UpdateList(); };
        }

        private int SelectedIndex
        {
            get { return list.SelectedIndices.Count == 0 ? -1 : list.SelectedIndices[0]; }
        }

        public void Localize(LanguageConfig langconf)
        {
            Text = langconf.EntryString(LanguageIdentifiers.connectionstatus, "Connections");
            connect.Text = langconf.EntryString(LanguageIdentifiers.connectionstatus_connecting, "Connect");
            disconnect.Text = langconf.EntryString(LanguageIdentifiers.connectionstatus_disconnecting, "Disconnect");
        }

        /// <summary>Shows each connection's description and state again.</summary>
        public void UpdateList()
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)UpdateList);
                return;
            }
            int selected = SelectedIndex;
            list.Items.Clear();
            foreach (IConnection connection in status.Connections)
                list.Items.Add(new ListViewItem(new string[] { connection.ConnectionDescription, connection.ConnectionStatus }));
            if (selected >= 0 && selected < list.Items.Count)
                list.Items[selected].Selected = true;
        }
    }
}
