/*
 * Callback carrying a single flag that says whether attention is needed.
 */
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.ViewModels {
    public delegate void RequiresAttention(bool attention);

}
