using System;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{

    /// <summary>
    /// Show the data for a selected node.
    /// </summary>
    public class DataTreeDataEventArgs<TData> : EventArgs
    {
        /// <summary>
        /// Reason for the event.
        /// </summary>
        public readonly SelectActionType Action;
        /// <summary>
        /// The selected node.
        /// </summary>
        public readonly DataTreeNode Node;
        /// <summary>
        /// Data in the selected node.
        /// </summary>
        public readonly TData[] DataCollection;

        /// <summary>
        /// Is the selection generated from user intercection.
        /// </summary>
        public bool IsUserAction
        {
            // Only TreeUpdate counts as non-user, so ByIdentifier selections made from program
            // code still report true here.
            get { return Action != SelectActionType.TreeUpdate; }
        }
        /// <summary>
        /// Is the selection generated from user selecting a pore up.
        /// </summary>
        public bool IsPoweUpAction
        {
            // True for PowerUp only; such an event also reports IsUserAction as true.
            get { return Action == SelectActionType.PowerUp; }
        }
        /// <summary>
        /// Show the data for a selected node.
        /// </summary>
        /// <param name="node">The selected node.</param>
        /// <param name="coll">Data in the selected node.</param>
        /// <param name="action">Reason for the event.</param>
        public DataTreeDataEventArgs(DataTreeNode node, TData[] coll, SelectActionType action)
        {
            // Fields are readonly and set only here; node and coll are stored as passed, without
            // null checks.
            Node = node;
            DataCollection = coll;
            Action = action;
        }

    }
}
