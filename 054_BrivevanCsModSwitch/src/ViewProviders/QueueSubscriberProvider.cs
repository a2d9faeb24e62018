/*
 * Supplies switch queues to a subscriber column. A subscriber change invalidates only the affected
 * queue, and each queue expands to one row per subscriber, so a queue with three subscribers takes
 * three rows.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class QueueSubscriberProvider : Provider<SwitchQueue>
    {
        public QueueSubscriberProvider(IQueueManager queuemanager, IConnectionManager connectionmanager)
            : base(queuemanager, connectionmanager)
        {
            QueueManager.SwitchQueueSubscribersChanged += new SwitchQueueEventHandler(QueueManager_SwitchQueueSubscribersChanged);
        }

        void QueueManager_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e)
        {
            Invalidate(e.SwitchQueue);
        }

        /// <summary>
        /// The clone subscribes to subscriber changes itself.
        /// </summary>
        public override IGridColumnDataProvider<SwitchQueue, SwitchQueue> Clone()
        {
            return new QueueSubscriberProvider(QueueManager, ConnectionManager);
        }

        public override int ExpandedLength(SwitchQueue switchqueue)
        {
            return switchqueue.QueueSubscribersCount;
        }
    }
}
