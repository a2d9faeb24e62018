/*
 * Supplies switch users to a grid column. An updated user invalidates only that user's row, while
 * any queue subscriber change invalidates all rows. The constructor takes the connection manager
 * first and passes both managers to the base in the opposite order; Clone keeps the constructor's
 * order.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class UserProvider : Provider<SwitchUser>
    {
        public UserProvider(IConnectionManager connectionmanager, IQueueManager queuemanager)
            : base(queuemanager, connectionmanager)
        {
            ConnectionManager.SwitchUserUpdated += new SwitchUserEventHandler(connectionmanager_SwitchUserUpdated);
            QueueManager.SwitchQueueSubscribersChanged += new SwitchQueueEventHandler(QueueManager_SwitchQueueSubscribersChanged);
        }


        public override  IGridColumnDataProvider<SwitchUser, SwitchUser> Clone()
        {
            return new UserProvider(ConnectionManager, QueueManager);
        }

 

        void QueueManager_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e)
        {
            Invalidate();
        }

        void connectionmanager_SwitchUserUpdated(object sender, SwitchUserEventArgs e)
        {
            Invalidate(e.SwitchUser);
        }
    }
}
