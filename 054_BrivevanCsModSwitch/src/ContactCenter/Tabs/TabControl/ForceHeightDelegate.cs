/*
 * Callback that forces or releases a height; height defaults to 0.
 */
namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl {
    public delegate void ForceHeightDelegate(bool force, int height = 0);
}
