/*
 * Callbacks for a transfer channel model ending or being removed, plus an attention flag.
 */
using Brivevan.Cs.Mod.Switch.NewTransferWindow.Models;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.ViewModels {
    public delegate void Died(TransferChannelModel tcm);

    public delegate void RemoveGhost(TransferChannelModel tcm);

    /// <summary>
    /// This has the same name and signature as the ActiveChannelView delegate, yet it is a distinct
    /// type.
    /// </summary>
    public delegate void RequiresAttention(bool attention);
}
