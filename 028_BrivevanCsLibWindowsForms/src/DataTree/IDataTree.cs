using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    /// Control that show providers collaberatively in a TreeView.
    /// </summary>
    public interface IDataTree
    {
        /// <summary>
        /// Before refresh request.
        /// </summary>
        event EventHandler BeforeUpdateTree;

        /// <summary>
        /// Selet or read the current selected node.
        /// </summary>
        string SelectedNodeIdentifier { get; set; }
        /// <summary>
        /// Invite to editing label collaberation.
        /// </summary>
        /// <param name="node">DataTreeNode to edit.</param>
        void EditLabel(DataTreeNode node);
        /// <summary>
        /// Reset the tree data (updates it).
        /// </summary>
        void UpdateTree();
        /// <summary>
        /// Reset the DataTreeNode (updates it).
        /// </summary>
        DataTreeNode RebuildTree(DataTreeNode node, bool selectNode);
        /// <summary>
        /// Find a node in the tree.
        /// </summary>
        /// <param name="node">The root node to start seach on.</param>
        /// <param name="predicate">The Predictate to answer the question is this the record you are looking for.</param>
        /// <param name="result">Found result.</param>
        /// <returns>True if found.</returns>
        bool FindInTree(DataTreeNode node, Predicate<DataTreeNode> predicate, out DataTreeNode result);

        /// <summary>
        /// Try pattern: returns false when the provider has no root node in the tree, and ClickRoot
        /// then selects nothing.
        /// </summary>
        bool SolveProviderRootNode(IDataTreeSectionProvider provider, out DataTreeNode node);

        string SolveNodeIdentifier(DataTreeNode treenode);

        /// <summary>
        /// DataTreeSectionProvider.AllProviders mirrors this array's order and length.
        /// </summary>
        IDataTreeSectionProvider[] Providers { get; }
    }

    /// <summary>
    /// implement this to identify a provider.
    /// </summary>
    public interface IDataTreeSectionProvider
    {
        /// <summary>
        /// Identify a section, is usually the _desc passed in constructor.
        /// </summary>
        string ProviderId { get; }
    }

    /// <summary>
    /// Only TreeUpdate counts as a non-user action in DataTreeDataEventArgs; ByIdentifier still
    /// counts as a user action. ByMouse is value 0 and the default.
    /// </summary>
    public enum SelectActionType
    {
        ByMouse, // from mouse
        ByKeyboard, // follow keyboard
        ByIdentifier, // from program code
        Collapse, // a node is collapse
        Expand, // user expand a node
        TreeUpdate, // the tree is filled in fresh
        PowerUp // the user power up the node
    }
}
