/*
 * Grid column for SwitchQueue items drawn by QueueNumberPainter, with values from the supplied
 * provider.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueNumber: GridColumn<SwitchQueue,SwitchQueue>
    {
         /// <summary>
         /// Adds no behavior beyond the base constructor.
         /// </summary>
         public QueueNumber(IGridColumnDataProvider<SwitchQueue,SwitchQueue> provider,QueueNumberPainter painter): base(provider,painter)
         {
         }
    }
}
