/*
 * Declares a grid column over SwitchChannel rows that only forwards its provider and painter to
 * GridColumn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchChannelLastHistory : GridColumn<SwitchChannel, SwitchChannel>
    {
        /// <summary>
        /// Any provider of the interface type is accepted; only the painter is fixed to
        /// SwitchChannelHistoryPainter.
        /// </summary>
        public SwitchChannelLastHistory(IGridColumnDataProvider<SwitchChannel, SwitchChannel> provider,
            ViewPainters.SwitchChannelHistoryPainter painter) : base(provider, painter)
        {

        }
    }
}
