using System;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    /// A data node.
    /// </summary>
    public class DataTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// The Node argument referenced.
        /// </summary>
        public readonly DataTreeNode Node;
        /// <summary>
        /// A data node.
        /// </summary>
        /// <param name="node">The Node item.</param>
        public DataTreeNodeEventArgs(DataTreeNode node)
        {
            // Node is stored without a null check and is readonly afterwards.
            Node = node;
        }
    }
}
