using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    /// Describes a data tree node.
    /// </summary>
    public class DataTreeNode : IComparable<DataTreeNode>
    {
        /// <summary>
        /// Create an data tree node.
        /// </summary>
        /// <param name="identifier">A unique node identifier.</param>
        /// <param name="text">Node text.</param>
        /// <param name="haschildren">Node has one or more children.</param>
        public DataTreeNode(string identifier, string text, bool haschildren)
        {
            Identifier = identifier;
            Text = text;
            HasChildren = haschildren;
            // Name starts equal to Text; later changes to either field do not update the other.
            Name = text;
        }

        private TreeNode treenode = null;

        internal TreeNode TreeNode {
            get { return treenode; }
            set { treenode = value; }
        }

        internal bool HasTreeNode {
            get { return treenode != null; }
        }

        /// <summary>
        /// Indicate empty DataTreeNode.
        /// </summary>
        public virtual bool IsEmpty {
            // Reference comparison with the shared Empty instance; another node with empty text is
            // not empty. Empty holds its own detached TreeNode, so it still reports HasTreeNode.
            get { return this == Empty; }
        }

        /// <summary>
        /// A unique node identifier.
        /// </summary>
        public string Identifier;
        /// <summary>
        /// Text representation of this node.
        /// </summary>
        public string Text;
        /// <summary>
        /// Alias for text in most cases.
        /// </summary>
        public string Name;
        /// <summary>
        /// Node has one or more children.
        /// </summary>
        public bool HasChildren;
        /// <summary>
        /// Parent node reference. If there is no parent, the root node is referenced.
        /// </summary>
        public DataTreeNode Parent {
            // Gives Empty when there is no tree node or parent, and null if the parent tag's Node
            // is not a DataTreeNode.
            get { return ParentAs<DataTreeNode>(Empty); }
        }
        /// <summary>
        /// Children node references. It's empty if HasChildren is false.
        /// </summary>
        public DataTreeNode[] Children {
            get { return ChildrenAs<DataTreeNode>(); }
        }

        // index of the selected picture into an ImageList
        private int selectedimageindex = int.MaxValue;
        protected internal int SelectedImageIndex {
            get { return selectedimageindex; }
            set { selectedimageindex = value; }
        }

        // index of the node picture into an ImageList
        private int imageindex = int.MaxValue;
        protected internal int ImageIndex {
            get { return imageindex; }
            set { imageindex = value; }
        }

        /// <summary>
        /// Returns empty when unattached or at the top; returns null, not empty, when the parent
        /// tag's Node is not a TParent.
        /// </summary>
        protected TParent ParentAs<TParent>(TParent empty) where TParent : DataTreeNode
        {
            if (treenode != null && treenode.Parent != null)
            {
                TreeNode tnp = treenode.Parent;
                if (tnp.Tag != null)
                {
                    BaseDataTree.BaseNodeTag nodetag = tnp.Tag as BaseDataTree.BaseNodeTag;
                    if (nodetag != null)
                        return nodetag.Node as TParent;
                }
            }
            return empty;
        }

        /// <summary>
        /// Child tree nodes without a BaseNodeTag are skipped; tags whose Node is not a TChild add
        /// a null entry. An unattached node gives an empty array.
        /// </summary>
        protected TChild[] ChildrenAs<TChild>() where TChild : DataTreeNode
        {
            if (treenode != null)
            {
                List<TChild> children = new List<TChild>();
                for (int i = 0; i < treenode.Nodes.Count; i++)
                {
                    BaseDataTree.BaseNodeTag nodetag = treenode.Nodes[i].Tag as BaseDataTree.BaseNodeTag;
                    if (nodetag != null)
                        children.Add(nodetag.Node as TChild);
                }
                return children.ToArray();
            }
            return new TChild[] { };
        }

        public virtual int CompareTo(DataTreeNode other)
        {
            // Orders by Text using culture-sensitive string comparison; Text must not be null on
            // this node.
            return Text.CompareTo(other.Text);
        }

        /// <summary>
        /// Represents an empty DataTreeNode.
        /// </summary>
        public static readonly DataTreeNode Empty = new DataTreeNode(string.Empty, string.Empty, false) { TreeNode = new TreeNode() };
    }
}
