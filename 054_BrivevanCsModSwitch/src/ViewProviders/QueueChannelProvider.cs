/*
 * Supplies switch queues to a grid column and decides how much to repaint. A change to one queue's
 * channels invalidates only that queue. Changes to visualized queue links, or any switch user
 * change, invalidate every row. Clone builds a new provider on the same managers, and that
 * provider adds its own subscriptions.
 */
using System;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class QueueChannelProvider : Provider<SwitchQueue>
    {
        public QueueChannelProvider(IQueueManager queuemanager, IConnectionManager connectionmanager)
            : base(queuemanager, connectionmanager)
        {
            QueueManager.SwitchQueueChannelsChanged += new SwitchQueueEventHandler(queuemanager_SwitchQueueChannelsChanged);
            QueueManager.VisualizedQueueLinksChanged += new EventHandler(QueueManager_VisualizedQueueLinksChanged);
            ConnectionManager.SwitchUsersChanged += new EventHandler(ConnectionManager_SwitchUsersChanged);
            ConnectionManager.SwitchUserUpdated += new SwitchUserEventHandler(ConnectionManager_SwitchUserUpdated);
        }

        void QueueManager_VisualizedQueueLinksChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        void ConnectionManager_SwitchUserUpdated(object sender, SwitchUserEventArgs e)
        {
            Invalidate();
        }

        void ConnectionManager_SwitchUsersChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        void queuemanager_SwitchQueueChannelsChanged(object sender, SwitchQueueEventArgs e)
        {
            Invalidate(e.SwitchQueue);
        }

        public override IGridColumnDataProvider<SwitchQueue, SwitchQueue> Clone()
        {
            return new QueueChannelProvider(QueueManager, ConnectionManager);
        }
    }
}
