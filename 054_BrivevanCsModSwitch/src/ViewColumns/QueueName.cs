/*
 * Defines a grid column over QueueData rows, combining a QueueProvider with QueueNamePainter and
 * adding no logic.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class QueueName : GridColumn<QueueData, QueueData>
    {
        /// <summary>
        /// Only a QueueProvider is accepted, not any QueueData provider.
        /// </summary>
        public QueueName(QueueProvider provider, QueueNamePainter painter) : base(provider, painter)
        {
        }
    }
}
