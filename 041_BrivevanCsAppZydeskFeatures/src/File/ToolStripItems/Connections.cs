/*
 * Defines a Connections menu item that opens the connection status window when activated and then
 * unchecks itself, so every activation acts as a single click. The ConnectionStatus instance comes
 * from cConnections.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;

namespace  Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    class Connections : ToolStripItemProvider
    {
        /// <summary>
        /// Received from the constructor and used only to open the status window.
        /// </summary>
        ConnectionStatus status;
        public override bool Checked
        {
            set
            {
                base.Checked = value;
            }
            get
            {
                return base.Checked;
            }
        }

        public Connections(String itemid, String logicalGroup, ConnectionStatus status) : base(itemid, logicalGroup)
        {
            Text = "Connections";
            this.status = status;
            SetEnabled();
        }

        private void SetEnabled()
        {
            Enabled = true;
        }

        public override ExtendedToolStripButton ToToolStripButton()
        {
            ExtendedToolStripButton ret = base.ToToolStripButton();
            ret.Text = Text;
            return ret;
        }

        /// <summary>
        /// Base subscribers are notified before the status window opens. The final reset returns
        /// the item to unchecked so that the next click changes the state again.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked == true)
            {
                base.OnCheckedChanged(e);
                status.ShowStatusWindow();
                Checked = false;
            }
        }
    }
}
