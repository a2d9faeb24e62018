/*
 * Grid column for SwitchUser items whose cells are drawn by SwitchUserQueueColorCodePainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchUserSubscriptions: GridColumn<SwitchUser, SwitchUser>
    {
        /// <summary>
        /// The painter parameter's concrete type restricts which painter can back this column.
        /// </summary>
        public SwitchUserSubscriptions(IGridColumnDataProvider<SwitchUser, SwitchUser> provider, SwitchUserQueueColorCodePainter painter): base(provider,painter)
        {
        }
    }
}
