/*
 * Parameterless callback that triggers automatic selection.
 */
namespace Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views {
    public delegate void AutoSelectDelegate();
}
