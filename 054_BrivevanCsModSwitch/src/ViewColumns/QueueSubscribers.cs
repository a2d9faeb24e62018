/*
 * Declares a grid column over SwitchQueue rows that adds no logic of its own and only passes its
 * provider and painter to GridColumn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueSubscribers : GridColumn<SwitchQueue, SwitchQueue>
    {
        public QueueSubscribers(QueueSubscriberProvider provider, QueueSubscriberPainter painter) : 
            base(provider, painter)
        {

        }
    }
}
