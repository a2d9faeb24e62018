/*
 * Declares a grid column over SwitchQueue rows that only forwards its provider and painter to
 * GridColumn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueColorCode : GridColumn<SwitchQueue, SwitchQueue>
    {
        /// <summary>
        /// Any provider of the interface type is accepted; only the painter's type is fixed.
        /// </summary>
        public QueueColorCode(IGridColumnDataProvider<SwitchQueue, SwitchQueue> provider,
            ViewPainters.QueueColorCodePainter painter) : base(provider, painter)
        {

        }
    }
}
