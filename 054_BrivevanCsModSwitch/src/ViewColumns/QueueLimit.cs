/*
 * Grid column for SwitchQueue items whose cells are drawn by QueueLimitPainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueLimit: GridColumn<SwitchQueue,SwitchQueue>
    {
         /// <summary>
         /// Only forwards the provider and painter to the base constructor.
         /// </summary>
         public QueueLimit(IGridColumnDataProvider<SwitchQueue,SwitchQueue> provider, QueueLimitPainter painter): base(provider,painter)
         {
         }
    }
}
