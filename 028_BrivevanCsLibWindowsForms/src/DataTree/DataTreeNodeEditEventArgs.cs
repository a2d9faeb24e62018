namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    /// Edit notifier.
    /// </summary>
    public class DataTreeNodeEditEventArgs : DataTreeNodeEventArgs
    {
        /// <summary>
        /// The old value (text value)
        /// </summary>
        public readonly string OldValue;
        /// <summary>
        /// The new value (new text)
        /// </summary>
        public readonly string NewValue;

        /// <summary>
        /// Edit notifier.
        /// </summary>
        /// <param name="node">The DataTreeNode item being edited.</param>
        /// <param name="oldvalue">The old text value.</param>
        /// <param name="newvalue">The new text value.</param>
        public DataTreeNodeEditEventArgs(DataTreeNode node, string oldvalue, string newvalue)
            : base(node)
        {
            // Both texts are stored as given and never change afterwards; comparing them tells
            // whether the label changed.
            OldValue = oldvalue;
            NewValue = newvalue;
        }
    }
}
