/*
 * Declares a grid column over SwitchUser rows that only forwards its provider and painter to
 * GridColumn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchUserStatus : GridColumn<SwitchUser, SwitchUser>
    {
        /// <summary>
        /// Any provider of the interface type is accepted; only the painter is fixed to
        /// SwitchUserStatusPainter.
        /// </summary>
        public SwitchUserStatus(IGridColumnDataProvider<SwitchUser, SwitchUser> provider,
            ViewPainters.SwitchUserStatusPainter painter) : base(provider, painter)
        {

        }
    }
}
