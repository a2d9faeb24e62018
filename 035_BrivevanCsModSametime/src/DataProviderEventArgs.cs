/*
 * Carries the grid registered for a user whose Sametime status changed, so EventReceived handlers
 * know which grid the update concerns.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Sametime
{
    public class DataProviderEventArgs : EventArgs
    {
        private GridDataRequestArgs<User.User> userGrid;

        public GridDataRequestArgs<User.User> UserGrid { get { return this.userGrid; } }

        public DataProviderEventArgs(GridDataRequestArgs<User.User> userGrid)
        {
            this.userGrid = userGrid;
        }

    }
}
