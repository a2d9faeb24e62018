using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    /// Section provider and parameter store.
    /// </summary>
    public abstract class DataTreeSectionProvider<TData>:
        IDataTreeSectionProvider,
        IComparable<DataTreeSectionProvider<TData>>
    {
        /// <summary>
        /// Every tree operation of this provider goes through this reference; it is not checked for
        /// null.
        /// </summary>
        private IDataTree datatree;
        /// <summary>
        /// Section provider and parameter store.
        /// </summary>
        public DataTreeSectionProvider(IDataTree datatree, string desc)
        {
            this.datatree = datatree;
            this.desc = desc;
        }

        /// <summary>
        /// Implement this to identify section data.
        /// </summary>
        public abstract string ProviderId { get; }
        /// <summary>
        /// Create the root tree node for this section.
        /// </summary>
        /// <returns></returns>
        protected internal abstract DataTreeNode CreateSectionRoot();

        private string desc;
        public string Desc {
            get { return desc; }
        }

        /// <summary>
        /// Default NodeImages value; an empty array means this section adds no images.
        /// </summary>
        private Image[] emptylist = new Image[] { };
        /// <summary>
        /// Images used in the tree.
        /// </summary>
        public virtual Image[] NodeImages {
            get { return emptylist; }
        }

        /// <summary>
        /// Expand a branch.
        /// </summary>
        /// <param name="node">The node to open.</param>
        /// <returns>The new children created or an empty array.</returns>
        protected internal abstract DataTreeNode[] OnExpand(DataTreeNode node);

        /// <summary>
        /// Click on a node.
        /// </summary>
        /// <param name="node">The clicked node.</param>
        /// <returns>The data shown for the node.</returns>
        protected internal abstract TData[] OnClick(DataTreeNode node);

        /// <summary>
        /// Stays empty unless a subclass overrides AllData.
        /// </summary>
        private TData[] alldata = new TData[] { };
        /// <summary>
        /// A lookup collection of all data stored in Root (ugly part of code).
        /// </summary>
        public virtual TData[] AllData {
            get { return alldata; }
        }

        /// <summary>
        /// Click on the section root node; show all data in section.
        /// </summary>
        public void ClickRoot()
        {
            DataTreeNode child;
            // Selects the section root by its identifier; does nothing if the tree cannot find
            // this provider's root.
            if (datatree.SolveProviderRootNode(this, out child))
                datatree.SelectedNodeIdentifier = datatree.SolveNodeIdentifier(child);
        }

        /// <summary>
        /// Gets the current node from tree providers.
        /// </summary>
        /// <returns></returns>
        public string CurrentNode()
        {
            return datatree.SelectedNodeIdentifier;
        }

        /// <summary>
        /// Restore the selection from node store in tree store.
        /// </summary>
        /// <param name="node"></param>
        public void RestoreSelection(string node)
        {
            // Null or empty identifiers are ignored, leaving the current selection unchanged.
            if (!String.IsNullOrEmpty(node))
                datatree.SelectedNodeIdentifier = node;
        }

        /// <summary>
        /// Begin edit label collaberation.
        /// </summary>
        /// <param name="node">The node to edit.</param>
        protected internal void BeginEditLabel(DataTreeNode node)
        {
            datatree.EditLabel(node);
        }

        /// <summary>
        /// Translate a treenod data to a data tree node.
        /// </summary>
        /// <param name="dn"></param>
        /// <returns></returns>
        protected internal abstract TData[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode);
        /// <summary>
        /// Divide a node identifier to consumable parameters.
        /// </summary>
        /// <param name="node">The node to solve.</param>
        /// <param name="isRootNode">This node is the section root node.</param>
        /// <param name="isMember">This node indicates a member node.</param>
        /// <param name="isPublic">This node indicates a global mailbox id.</param>
        /// <param name="isLocation">his node indicates a location id.</param>
        /// <param name="isTreeNode">This node is a common tree node.</param>
        /// <param name="currentNodeDn">The identifier of the current node.</param>
        protected internal abstract void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn);

        /// <summary>
        /// Solve the identifier of a node.
        /// </summary>
        /// <param name="node">The node to solve.</param>
        /// <returns>The node identifier.</returns>
        protected internal abstract string SolveNodeIdentifier(DataTreeNode node);

        /// <summary>
        /// Reload or update the tree.
        /// </summary>
        protected internal virtual DataTreeNode ReBuildTree(DataTreeNode node, bool selectNode = true)
        {
            // selectNode is passed through unchanged and defaults to true.
            return datatree.RebuildTree(node, selectNode);
        }

        protected DataTreeSectionProvider<TData>[] AllProviders {
            get {
                // Result has the same length and order as datatree.Providers; entries of another
                // data type are null.
                IDataTreeSectionProvider[] p = datatree.Providers;
                DataTreeSectionProvider<TData>[] provs = new DataTreeSectionProvider<TData>[p.Length];
                for (int i = 0; i < provs.Length; i++)
                    provs[i] = p[i] as DataTreeSectionProvider<TData>;
                return provs;
            }
        }

        protected internal bool FindInTree(DataTreeNode node, Predicate<DataTreeNode> predicate, out DataTreeNode result)
        {
            return datatree.FindInTree(node, predicate, out result);
        }

        /// <summary>
        /// Section order.
        /// </summary>
        protected internal virtual int SortIndex {
            // Base sort index is 0, so sections that do not override it compare equal.
            get { return 0; }
        }
        /// <summary>
        /// Calculate context menu items.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected internal virtual DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            // The base offers no menu items for any node.
            return new DataTreeMenuItem[] { };
        }

        /// <summary>
        /// Update the treenode property after visual editing.
        /// </summary>
        /// <param name="node">The node to edit.</param>
        /// <param name="newlabel">A new text label.</param>
        /// <returns>True of the node accepts a label edit.</returns>
        protected internal virtual bool OnAfterLabelEdit(DataTreeNode node, string newlabel)
        {
            // Base returns false, rejecting every label edit.
            return false;
        }

        /// <summary>
        /// Drag over node.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        protected internal virtual DragDropEffects OnDragOver(IDataObject data, DataTreeNode node)
        {
            // None by default, so no drop is offered unless overridden.
            return DragDropEffects.None;
        }

        /// <summary>
        /// Drag drop node.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        protected internal virtual bool OnDrapDrop(IDataObject data, DataTreeNode node)
        {
            return false;
        }

        /// <summary>
        /// Drag item.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        protected internal virtual bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            // Base never starts a drag: no data and no allowed effects.
            allowedeffects = DragDropEffects.None;
            data = null;
            return false;
        }

        /// <summary>
        /// Collapse notifier.
        /// </summary>
        /// <param name="node"></param>
        protected internal virtual void OnCollapse(DataTreeNode node)
        {

        }

        private bool visible = true;

        public bool Visible {
            get { return visible; }
            set
            {
                // Raises VisibleChanged even when the value is unchanged.
                visible = value;
                OnVisibleChanged(EventArgs.Empty);
            }
        }

        public void SetVisible(bool visible)
        {
            // Stores the value without raising VisibleChanged, unlike the Visible setter.
            this.visible = visible;
        }

        internal event EventHandler VisibleChanged;

        internal void OnVisibleChanged(EventArgs e)
        {
            if (VisibleChanged != null)
                VisibleChanged(this, e);
        }

        public virtual int CompareTo(DataTreeSectionProvider<TData> other)
        {
            // Orders sections by SortIndex, e.g. 0 before 10; other must not be null.
            return SortIndex.CompareTo(other.SortIndex);
        }
    }

}
