/*
 * Kinds of call transfer; Default is -1, outside the 0 to 2 range of the explicit kinds.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.NAudioManager;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    public enum SelectedTransferType
    {
        Default = -1, QueueTransfer = 0, PrivateQueueTransfer = 1, Bridge = 2
    }
}
