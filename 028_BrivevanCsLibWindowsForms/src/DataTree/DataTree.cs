/*
 * Tree view control that builds its nodes from registered section providers and passes selection,
 * expansion, drag and drop and label edits to the provider that owns each node. Each root is the
 * section root of one visible provider; children load lazily on expand behind a placeholder node
 * and are dropped again on collapse. Before a rebuild the tree records its expanded nodes in
 * preorder, then replays that list on the fresh nodes, and a length-prefixed node identifier lets
 * the selection survive the rebuild. A lock flag suppresses selection handling while nodes are
 * replaced, and a semicolon-separated string saves and restores the selected path across restarts.
 * Calls that arrive from other threads are marshalled onto the control's UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Brivevan.Cs.Lib.Data;
using System.Timers;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
#pragma warning disable S2436 // Types and methods should not have too many generic parameters
    public partial class DataTree<TData> : BaseDataTree, IDataTree
    #pragma warning restore S2436 // Types and methods should not have too many generic parameters
    {
        /// <summary>
        /// Tag value of the placeholder child added under nodes that report children; it is a
        /// string, so GetTag never treats the placeholder as a data node.
        /// </summary>
        private const string EMPTY_NODE_TAG = "empty";

        /// <summary>
        /// Raised from OnAfterSelect with the selected data node, the data the provider returned
        /// for it, and the current select action.
        /// </summary>
        public event EventHandler<DataTreeDataEventArgs<TData>> DataSelected;
        public event EventHandler ImageCascadeChanged;
        public event EventHandler ProvidersChanged;
        public event EventHandler ProviderVisibleChanged;
        public event EventHandler BeforeUpdateTree;

        public event EventHandler LabelEditBegin;
        public event EventHandler LabelEditEnd;

        /// <summary>
        /// Backing flag; the handler object that does the cascading subscribes and unsubscribes
        /// itself, so this flag only records the requested state.
        /// </summary>
        private bool imagecascade;
        public bool ImageCascade
        {
            get { return imagecascade; }
            set
            {
                // A handler is created only on a false-to-true change, so setting true twice does
                // not add a second set of event subscriptions.
                if (value && !imagecascade)
                {
                    new DataTree<TData>.ImageCascadeHandler(this);
                }
                imagecascade = value;
                // Raised on every set; an existing handler listens for this and detaches itself
                // when the new value is false.
                OnImageCascadeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hides the base property so that assignments made through this type also restart the
        /// deferred select timer.
        /// </summary>
        public new TreeNode SelectedNode
        {
            get
            {
                return base.SelectedNode;
            }

            set
            {
                Log.LogOkLowLevel(logId, $"SelectedNode, set: {value?.Name} (base = {base.SelectedNode?.Name})");
                // Only a real change of node restarts the timer, so a burst of changes within 750
                // ms yields one deferred OnAfterSelect for whichever node is selected when it
                // fires.
                if (!ReferenceEquals(base.SelectedNode, value))
                {
                    base.SelectedNode = value;
                    updateTimer.Stop();
                    updateTimer.Start();
                }
            }
        }

        /// <summary>
        /// The timer has no synchronizing object, so Elapsed runs on a worker thread;
        /// UpdateAfterSelect marshals the call back to the UI thread.
        /// </summary>
        private void UpdateTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            UpdateAfterSelect();
        }

        private void UpdateAfterSelect()
        {
            // Invoke blocks the timer thread until the UI thread has run the select handling, then
            // the recursive call takes the else branch.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateAfterSelect));
                return;
            }
            else
            {
                // The action is Unknown, so the keyboard and mouse cases in OnAfterSelect do not
                // override the select action set before this point.
                OnAfterSelect(new TreeViewEventArgs(this.SelectedNode, TreeViewAction.Unknown));

            }
        }

        #region Members

        public IDataTree IDataTree { get { return this; } }

        string IDataTree.SelectedNodeIdentifier
        {
            get { return SelectedNodeIdentifier; }
            set { SelectedNodeIdentifier = value; }
        }

        private string SelectedNodeIdentifier
        {
            // Read through InvokeManager so that it works from any thread; an unselected or
            // untagged node gives an empty string.
            get { return SolveNodeIdentifier(InvokeManager.SelectedNodeGet(this)); }
            set
            {
                // Kept so that UpdateTree can fall back to it when nothing is selected at the
                // moment of an update.
                lastsetidentifier = value;
                // An identifier that does not parse (for example an empty string) falls through to
                // selecting the first root.
                if (this.SolveIdentifierValues(lastsetidentifier, out string providerid, out Queue<string> nodeids))
                {
                    TrySelectNode(providerid, nodeids, SelectActionType.ByIdentifier);
                }
                else
                {
                    SelectFirst();
                }
            }
        }

        /// <summary>
        /// Deactivated means builds are suppressed; the first Build requested while suppressed
        /// turns it into PendingBuild, and further requests are absorbed.
        /// </summary>
        private enum BuildState { Active, Deactivated, PendingBuild }
        private BuildState buildstate;
        public bool BuildStateActive
        {
            get
            {
                return buildstate == BuildState.Active;
            }
            set
            {
                if (value)
                {
                    // State must become Active before calling Build, because Build returns at once
                    // while the state is PendingBuild; the build deferred during deactivation runs
                    // here exactly once.
                    if (buildstate == BuildState.PendingBuild) { buildstate = BuildState.Active; this.Build(); }
                    buildstate = BuildState.Active;
                }
                else if (buildstate == BuildState.Active)
                {
                    // Deactivating from PendingBuild leaves it PendingBuild, so the deferred build
                    // is not lost.
                    buildstate = BuildState.Deactivated;
                }
            }
        }

        /// <summary>
        /// While true, SetSelectAction is ignored and OnAfterSelect returns early, so programmatic
        /// node replacement does not reach providers or DataSelected.
        /// </summary>
        private bool islocked;
        private object islockedaccessor = new object();
        private bool IsLocked
        {
            get
            {
                return islocked;
            }
            set
            {
                // Only the write is guarded; the getter and the direct field reads elsewhere read
                // without the lock.
                using (ZyLock.Lock(islockedaccessor, "DataTree.BuildStateActive (islockedaccessor)"))
                {
                    islocked = value;
                }
            }
        }

        private List<DataTreeSectionProvider<TData>> providers = new List<DataTreeSectionProvider<TData>>();
        /// <summary>
        /// Returns a copy, so callers cannot change the registration list or its order, which
        /// defines the image offsets.
        /// </summary>
        public DataTreeSectionProvider<TData>[] Providers { get { return this.providers.ToArray(); } }

        /// <summary>
        /// Holds the tag of the node for which IDataTree.EditLabel started an edit; edits begun any
        /// other way are cancelled in OnBeforeLabelEdit.
        /// </summary>
        private LabelEditState labeleditstate = LabelEditState.Empty;

        private string lastsetidentifier = string.Empty;

        /// <summary>
        /// Reason reported with the next DataSelected; it is reset to ByIdentifier at the end of
        /// each OnAfterSelect.
        /// </summary>
        private SelectActionType selectaction = SelectActionType.ByIdentifier;
        #endregion

        #region Init
        public DataTree()
        {
            this.AllowDrop = true;
            this.LabelEdit = true;

            // Created empty here; OnAfterSelect refills it from the selected node's provider.
            this.ContextMenuStrip = new ContextMenuStrip();

            // Hooks the drag handlers before any drag can start, so the first DragOver creates the
            // auto-scroll and auto-expand helper.
            DragDropVisibilityHandler.Init(this);

            // The image list must exist before ImageCascade is enabled and before providers
            // register, because SetImageList fills it and node indices point into it.
            this.ImageList = new ImageList();
            this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.ImageList.TransparentColor = Color.Transparent;

            this.ImageCascade = true;

            // Set once; Build calls Sort, which orders roots by provider SortIndex through this
            // comparer.
            this.TreeViewNodeSorter = new TreeNodeSorter();

            updateTimer = new System.Timers.Timer();
            // One-shot timer: each Stop and Start in the SelectedNode setter restarts the full 750
            // ms wait.
            updateTimer.AutoReset = false;
            updateTimer.Interval = 750;
            updateTimer.Elapsed += UpdateTimer_Elapsed;
        }
        #endregion

        #region pre
        #region actions
        /// <summary>
        /// Marshals selected-node access and expand and collapse onto the UI thread; each method
        /// re-invokes itself synchronously through Invoke when called from another thread.
        /// </summary>
        private static class InvokeManager
        {
            private delegate TResult ValueFunc<TResult>();
            private delegate TResult ValueFunc<TResult, TArg1>(TArg1 arg1);

            private delegate void VoidFunc<TArg1>(TArg1 arg1);
            private delegate void VoidFunc<TArg1, TArg2>(TArg1 arg1, TArg2 arg2);

            public static TreeNode SelectedNodeGet(DataTree<TData> view)
            {
                if (view.InvokeRequired)
                {
                    // The delegate calls this same method on the UI thread, where InvokeRequired
                    // is false, and the boxed result is cast back.
                    return view.Invoke(new ValueFunc<TreeNode, DataTree<TData>>(SelectedNodeGet), view) as TreeNode;
                }
                else
                {
                    return view.SelectedNode;
                }
            }
            public static void SelectedNodeSet(DataTree<TData> view, TreeNode node)
            {
                if (view.InvokeRequired)
                {
                    view.Invoke(new VoidFunc<DataTree<TData>, TreeNode>(SelectedNodeSet), view, node);
                }
                else
                {
                    // Uses the DataTree property rather than the base one, so the deferred select
                    // timer is restarted as well.
                    view.SelectedNode = node;
                }
            }

            public static void Expand(TreeNode node)
            {
                // The node must already belong to a tree view, because its TreeView is used to
                // decide on and perform the marshalling.
                if (node.TreeView.InvokeRequired)
                {
                    node.TreeView.Invoke(new VoidFunc<TreeNode>(Expand), node);
                }
                else
                {
                    node.Expand();
                }
            }

            public static void Collapse(TreeNode node)
            {
                if (node.TreeView.InvokeRequired)
                {
                    node.TreeView.Invoke(new VoidFunc<TreeNode>(Collapse), node);
                }
                else
                {
                    node.Collapse();
                }
            }
        }
        #endregion

        #region nodesort
        private class TreeNodeSorter : IComparer
        {
            /// <summary>
            /// Roots (both without a parent) are ordered by their provider's SortIndex; deeper
            /// nodes by the data node's own comparison; anything else, such as the placeholder, by
            /// its text form.
            /// </summary>
            int IComparer.Compare(object x, object y)
            {
                if (x is TreeNode && y is TreeNode)
                {
                    TreeNode xt = x as TreeNode;
                    TreeNode yt = y as TreeNode;

                    if (xt.Tag != null && yt.Tag != null)
                    {
                        NodeTag xst = xt.Tag as NodeTag;
                        NodeTag yst = yt.Tag as NodeTag;

                        if (xst != null && yst != null)
                        {
                            if (xt.Parent == null && yt.Parent == null)
                            {
                                return xst.Provider.SortIndex.CompareTo(yst.Provider.SortIndex);
                            }
                            else
                            {
                                return xst.Node.CompareTo(yst.Node);
                            }
                        }
                    }
                }
                return x.ToString().CompareTo(y.ToString());
            }
        }
        #endregion

        #region image cascade
        /// <summary>
        /// While cascading is on, gives the selected node and all its loaded descendants the
        /// provider's selected image and returns the previous selection's subtree to normal images.
        /// </summary>
        private class ImageCascadeHandler
        {
            private DataTree<TData> tree;
            private TreeNode lastselected;

            public ImageCascadeHandler(DataTree<TData> tree)
            {
                this.tree = tree;
                this.tree.AfterExpand += new TreeViewEventHandler(tree_AfterExpand);
                this.tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
                // Listens to its own trigger so that it can unsubscribe itself when cascading is
                // turned off.
                this.tree.ImageCascadeChanged += new EventHandler(tree_ImageCascadeChanged);
            }

            private void tree_ImageCascadeChanged(object sender, EventArgs e)
            {
                if (!tree.ImageCascade)
                {
                    Close();
                }
            }

            private void Close()
            {
                // Removal with a new delegate works because delegates compare equal by target and
                // method.
                tree.AfterExpand -= new TreeViewEventHandler(tree_AfterExpand);
                tree.AfterSelect -= new TreeViewEventHandler(tree_AfterSelect);
                tree.ImageCascadeChanged -= new EventHandler(tree_ImageCascadeChanged);
            }

            /// <summary>
            /// True when the node or any ancestor is the selected node.
            /// </summary>
            private bool HasSelectedParent(TreeNode node)
            {
                if (node == null) return false;
                if (node.IsSelected) return true;
                return HasSelectedParent(node.Parent);
            }

            private void tree_AfterExpand(object sender, TreeViewEventArgs e)
            {
                // Children loaded by expanding something under the selection get the selected
                // image too, so the cascade also covers nodes loaded after the select.
                if (HasSelectedParent(e.Node))
                {
                    HandleNode(e.Node, false);
                }
            }

            private void tree_AfterSelect(object sender, TreeViewEventArgs e)
            {
                HandleNode(e.Node, true);
            }

            private void HandleNode(TreeNode node, bool isselection)
            {
                if (isselection)
                {
                    // The old selection is reset only when both nodes are tagged and carry
                    // different data nodes, so reselecting a rebuilt copy of the same data node
                    // keeps its images.
                    if (lastselected != null && lastselected != node && tree.GetTag(lastselected, out var prev) && tree.GetTag(node, out var curr) && !prev.Equals(curr))
                    {
                        UnSelect(lastselected);
                    }
                }
                if (node != null)
                {
                    // On an expand the expanded node itself is passed, so its whole subtree is
                    // refreshed, not only the new children.
                    Select(node);
                }
                if (isselection)
                {
                    // Only a selection updates lastselected; an expand must not change which
                    // subtree is reset next time.
                    lastselected = node;
                }
            }

            private void Select(TreeNode node)
            {
                if (tree.GetTag(node, out var tag))
                {
                    // ImageIndex, not SelectedImageIndex, is changed, so descendants that are not
                    // selected themselves also show the selected image.
                    node.ImageIndex = tree.SolveImageIndex(tag.Provider, tag.Node.SelectedImageIndex);

                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        // Recursion covers only loaded children; a collapsed node has just its
                        // untagged placeholder, which GetTag rejects.
                        Select(node.Nodes[i]);
                    }
                }
            }

            private void UnSelect(TreeNode node)
            {
                if (tree.GetTag(node, out var tag))
                {
                    // Restores the provider's normal image, mapped through the same offset as in
                    // CreateTreeNode.
                    node.ImageIndex = tree.SolveImageIndex(tag.Provider, tag.Node.ImageIndex);

                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        UnSelect(node.Nodes[i]);
                    }
                }
            }
        }
        #endregion

        #region drag drop visibility
        /// <summary>
        /// During a drag, scrolls hidden neighbours into view, highlights the node under the
        /// cursor, and expands it after the cursor rests on it.
        /// </summary>
        private class DragDropVisibilityHandler
        {
            /// <summary>
            /// Static fields tie the helper to the tree passed to the last Init call; one instance
            /// is live between the first DragOver and the next DragLeave.
            /// </summary>
            private static DataTree<TData> s_tree;
            private static DataTree<TData>.DragDropVisibilityHandler s_handler;

            private DataTree<TData> tree;
            private TreeNode dragdroptarget;

            public static void Init(DataTree<TData> tree)
            {
                s_tree = tree;
                s_tree.DragOver += new DragEventHandler(s_tree_DragOver);
                s_tree.DragLeave += new EventHandler(s_tree_DragLeave);
            }

            private static void s_tree_DragOver(object sender, DragEventArgs e)
            {
                if (s_handler == null)
                {
                    // The instance subscribes to DragOver itself and handles this first event
                    // directly, because it missed the event that created it.
                    s_handler = new DataTree<TData>.DragDropVisibilityHandler(s_tree, e);
                }
            }

            private static void s_tree_DragLeave(object sender, EventArgs e)
            {
                if (s_handler != null)
                {
                    // Close restores the highlighted node's colour before the instance is dropped,
                    // and the next DragOver creates a new one.
                    s_handler.Close();
                    s_handler = null;
                }
            }

            /// <summary>
            /// Time of the last scroll, used to space scrolls at least 100 ms apart while the
            /// cursor stays at an edge.
            /// </summary>
            private DateTime lastensurevisible = DateTime.Now;
            public DragDropVisibilityHandler(DataTree<TData> tree, DragEventArgs e)
            {
                this.tree = tree;
                this.tree.DragOver += new DragEventHandler(tree_DragOver);
                tree_DragOver(this.tree, e);
            }

            private void Close()
            {
                if (this.dragdroptarget != null)
                {
                    this.dragdroptarget.BackColor = this.tree.BackColor;
                    dragdroptarget = null;
                }
                this.tree.DragOver -= new DragEventHandler(tree_DragOver);
            }

            private void tree_DragOver(object sender, DragEventArgs e)
            {
                // Drag coordinates are in screen space and must be converted before GetNodeAt.
                Point clientpoint = this.tree.PointToClient(new Point(e.X, e.Y));
                TreeNode curnode = this.tree.GetNodeAt(clientpoint);
                if (curnode != null && curnode.Tag != null)
                {
                    TreeNode hidden = null;

                    TreeNode prev = curnode.PrevVisibleNode;
                    // A previous or next node that is not fully visible means the cursor is at the
                    // top or bottom edge, so the list scrolls that way.
                    if (prev != null && !prev.IsVisible)
                    {
                        hidden = prev;
                    }
                    else
                    {
                        TreeNode next = curnode.NextVisibleNode;
                        if (next != null && !next.IsVisible)
                        {
                            hidden = next;
                        }
                    }
                    if (hidden != null)
                    {
                        if ((DateTime.Now - lastensurevisible).TotalMilliseconds > 100)
                        {
                            hidden.EnsureVisible();
                            lastensurevisible = DateTime.Now;
                        }
                    }

                    // The tree's OnDragOver override sets Effect from the provider before raising
                    // DragOver, so this check sees the provider's answer for this node.
                    if (((e.Effect) != System.Windows.Forms.DragDropEffects.None))
                    {
                        if (this.dragdroptarget != null)
                        {
                            if (this.dragdroptarget != curnode)
                            {
                                // Only the previous target loses its highlight; re-entering the
                                // same node keeps it gray without repainting.
                                this.dragdroptarget.BackColor = this.tree.BackColor;
                            }
                        }

                        this.dragdroptarget = curnode;

                        if (this.dragdroptarget.BackColor != Color.Gray)
                        {
                            this.dragdroptarget.BackColor = Color.Gray;
                        }

                        // A new expand wait is queued only when the target node changes, so
                        // hovering on one node queues a single work item.
                        if (lastexpanded == null || lastexpanded != dragdroptarget)
                        {
                            lastexpanded = this.dragdroptarget;
                            System.Threading.ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(ExpandTargetNode, this.dragdroptarget));
                        }
                    }
                }
            }

            private TreeNode lastexpanded;
            private delegate void ExpandTargetNodeHandler(TreeNode node);

            private void ExpandTargetNode(object state)
            {
                // Runs on a pool thread: after 500 ms the node is expanded only if it is still the
                // drag target, so passing over nodes briefly does not open them.
                System.Threading.Thread.Sleep(500);
                TreeNode node = state as TreeNode;
                if (node != null && node == this.dragdroptarget)
                {
                    ExpandTreeNode(node);
                }
            }
            private void ExpandTreeNode(TreeNode node)
            {
                if (this.tree.InvokeRequired)
                {
                    // BeginInvoke does not block the pool thread; the queued call re-enters this
                    // method on the UI thread.
                    this.tree.BeginInvoke(new ExpandTargetNodeHandler(ExpandTreeNode), node);
                }
                else
                {
                    if (!node.IsExpanded)
                    {
                        node.Expand();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Records which node the tree itself asked to edit; Empty means no edit is allowed.
        /// </summary>
        private class LabelEditState
        {
            public static readonly LabelEditState Empty = new LabelEditState();

            public readonly NodeTag Tag;

            /// <summary>
            /// The singleton check makes the default state invalid even though the field of the
            /// private constructor is also null.
            /// </summary>
            public bool IsEmpty { get { return this == LabelEditState.Empty || Tag == null; } }

            private LabelEditState() { }

            public LabelEditState(NodeTag tag)
            {
                this.Tag = tag;
            }

            public bool Validate(TreeNode node)
            {
                if (IsEmpty) return false;
                if (node == null || node.Tag == null) return false;
                return Validate(node.Tag as NodeTag);
            }

            public bool Validate(NodeTag tag)
            {
                if (tag == null) return false;
                // NodeTag equality compares only the data nodes, so a rebuilt tree node for the
                // same data node still validates.
                return Tag.Equals(tag);
            }
        }
        #endregion

        #region protected
        private List<string> nodeTree = new List<string>();
        /// <summary>
        /// These fields hold the selection state that GetSelectionForSave writes and
        /// RestoreSelection reads back; the defaults apply until a selection is stored or restored.
        /// </summary>
        private string currentRootNodeName = "Show All";
        private string currentNodeName = "Show All";
        private string currentNodeText = "Show All";
        private string currentNodeDn = "";
        private bool isRootNode = true;
        private bool isMember = false;
        private bool isPublic = true;
        private bool isLocation = false;
        private bool isTreeNode = false;
        /// <summary>
        /// Default identifier written by GetSelectionForSave before any visible selection has been
        /// recorded.
        /// </summary>
        private string selNodeIdentifier = "12:provider_all4:root";
        private System.Timers.Timer updateTimer;

        /// <summary>
        /// Linear scan of the roots for the one whose provider id matches; on no match it returns
        /// false with DataTreeNode.Empty.
        /// </summary>
        protected bool SolveProviderRootNode(IDataTreeSectionProvider provider, out DataTreeNode node)
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (GetTag(this.Nodes[i], out var tag) && provider.ProviderId.Equals(tag.Provider.ProviderId))
                {
                    node = tag.Node;
                    return true;
                }
            }
            node = DataTreeNode.Empty;
            return false;
        }

        /// <summary>
        /// Builds the identifier "length:providerId" followed by "length:id" for each node from
        /// root to this node. For provider "p1", root id "root" and child id "c" the result is
        /// "2:p14:root1:c".
        /// </summary>
        protected string SolveNodeIdentifier(TreeNode treenode)
        {
            Stack<string> stack = new Stack<string>();
            NodeTag tag = null;
            do
            {
                if (!GetTag(treenode, out tag))
                {
                    // An untagged node anywhere on the path, including null or the placeholder,
                    // yields an empty identifier.
                    return string.Empty;
                }
                // Each level's piece comes from that node's provider, and the stack reverses the
                // upward walk into root-first order.
                string s = tag.Provider.SolveNodeIdentifier(tag.Node);
                stack.Push(s);
                treenode = treenode.Parent;
            }
            while (treenode != null);

            StringBuilder builder = new StringBuilder();

            while (stack.Count > 0)
            {
                string s = stack.Peek();
                builder.AppendFormat("{0}:{1}", s.Length, stack.Pop());
            }

            // After the loop, tag holds the root's tag, so the prefix is the root provider's id.
            return string.Format("{0}:{1}{2}", tag.Provider.ProviderId.Length, tag.Provider.ProviderId, builder.ToString());
        }

        /// <summary>
        /// Parses the format SolveNodeIdentifier writes. For "2:p14:root1:c": reads 2, skips ':',
        /// takes "p1"; then 4 and "root"; then 1 and "c". The length prefix lets ids contain digits
        /// or colons; the separator character itself is not checked.
        /// </summary>
        private bool SolveIdentifierValues(string s, out string providerid, out Queue<string> nodeids)
        {
            providerid = string.Empty;
            nodeids = new Queue<string>();

            Queue<char> chars = new Queue<char>(s);

            // An empty or non-numeric start fails ReadInt, and a declared length larger than the
            // remaining text fails ReadLength, so both give false.
            if (this.ReadInt(chars, out int pidl) && this.ReadLength(chars, 1, out string sep) && this.ReadLength(chars, pidl, out providerid))
            {
                while (chars.Count > 0)
                {
                    if (this.ReadInt(chars, out int idl) && this.ReadLength(chars, 1, out sep) && this.ReadLength(chars, idl, out string nodeid))
                    {
                        nodeids.Enqueue(nodeid);
                    }
                    else
                    {
                        // Any malformed trailing piece rejects the whole identifier even if
                        // earlier pieces parsed.
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        private void SetSelectAction(SelectActionType action)
        {
            // While locked, selection reasons from events raised by the rebuild are ignored, so
            // the reason set by the rebuild's caller survives.
            if (!this.islocked)
            {
                this.selectaction = action;
            }
        }

        /// <summary>
        /// Rebuilds all roots while keeping the current selection: the identifier is taken before
        /// Build and re-resolved against the new nodes.
        /// </summary>
        protected void UpdateTree()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateTree));
                return;
            }

            this.OnBeforeUpdateTree();
            string s = this.SelectedNodeIdentifier;
            // With nothing selected, the identifier last set through SelectedNodeIdentifier is
            // used instead.
            if (string.IsNullOrEmpty(s) && !string.IsNullOrEmpty(lastsetidentifier))
            {
                s = lastsetidentifier;
            }
            this.Build();

            // Success returns early, and the selection is reported as TreeUpdate.
            if (this.SolveIdentifierValues(s, out string providerid, out Queue<string> nodeids) && this.TrySelectNode(providerid, nodeids, SelectActionType.TreeUpdate))
            {
                return;
            }

            if (this.GetTag(this.SelectedNode, out var tag))
            {
                // Fallback when the identifier no longer resolves: rebuild the root holding the
                // still-selected tag and reselect that data node.
                this.SetSelectAction(SelectActionType.TreeUpdate);
                this.RebuildTree(tag.Node);
            }
            else
            {
                this.SelectFirst();
            }
        }

        /// <summary>
        /// Consumes the longest run of leading digits; no digits leaves an empty string, which
        /// int.TryParse rejects.
        /// </summary>
        private bool ReadInt(Queue<char> chars, out int result)
        {
            StringBuilder builder = new StringBuilder();
            while (chars.Count > 0 && char.IsDigit(chars.Peek()))
            {
                builder.Append(chars.Dequeue());
            }
            return int.TryParse(builder.ToString(), out result);
        }

        /// <summary>
        /// Consumes exactly length characters or, if fewer remain, none at all and returns false.
        /// </summary>
        private bool ReadLength(Queue<char> chars, int length, out string s)
        {
            if (chars.Count < length)
            {
                s = string.Empty;
                return false;
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                while (length-- > 0)
                {
                    builder.Append(chars.Dequeue());
                }
                s = builder.ToString();
                return true;
            }
        }

        private void SelectFirst()
        {
            if (this.Nodes.Count > 0)
            {
                this.SelectedNode = this.Nodes[0];
            }
        }

        /// <summary>
        /// Walks the parsed identifier down the tree under the lock, loading each level by
        /// expanding its parent, and selects the last node. The first id in nodeids is the root's
        /// own id; the root is found by provider id instead and its id is discarded.
        /// </summary>
        private bool TrySelectNode(string providerid, Queue<string> nodeids, SelectActionType reason)
        {
            this.IsLocked = true;

            NodeTag tag = null;

            TreeNodeCollection nodes = null;

            int i;
            for (i = 0; i < this.Nodes.Count; i++)
            {
                if (GetTag(this.Nodes[i], out tag) && tag.Provider.ProviderId.Equals(providerid))
                {
                    // With more than the root id queued, the root is collapsed and re-expanded so
                    // that its children are reloaded from the provider before they are searched.
                    if (nodeids.Count > 1)
                    {
                        if (this.Nodes[i].IsExpanded)
                        {
                            InvokeManager.Collapse(this.Nodes[i]);
                        }
                        InvokeManager.Expand(this.Nodes[i]);
                    }
                    nodes = this.Nodes[i].Nodes;
                    break;
                }
            }
            if (nodes == null)
            {
                return this.Unlock(false);
            }

            nodeids.Dequeue();

            // Identifier names only the root: select it through the back-reference set in
            // CreateTreeNode.
            if (nodeids.Count == 0)
            {
                if (tag != null && tag.Node.HasTreeNode)
                {
                    // Unlocked before selecting, so that OnAfterSelect handles this selection; the
                    // action is left as it is.
                    this.IsLocked = false;
                    InvokeManager.SelectedNodeSet(this, tag.Node.TreeNode);
                    return true;
                }
                return this.Unlock(false);
            }

            while (nodeids.Count > 0)
            {
                string identifier = nodeids.Dequeue();
                for (int j = 0; j < nodes.Count; j++)
                {
                    // An untagged child, such as an unloaded placeholder, ends the search with
                    // false.
                    if (!this.GetTag(nodes[j], out tag))
                    {
                        return this.Unlock(false);
                    }
                    if (tag.Provider.SolveNodeIdentifier(tag.Node).Equals(identifier))
                    {
                        if (nodeids.Count > 0)
                        {
                            // Expanding an intermediate node loads its children through
                            // OnBeforeExpand before the next id is looked for among them.
                            InvokeManager.Expand(nodes[j]);
                            nodes = nodes[j].Nodes;
                            break;
                        }
                        else
                        {
                            // Unlocking has to come before SetSelectAction, which is ignored while
                            // locked.
                            this.IsLocked = false;
                            this.SetSelectAction(reason);
                            InvokeManager.SelectedNodeSet(this, nodes[j]);
                            return true;
                        }
                    }
                }
            }
            return this.Unlock(false);
        }

        /// <summary>
        /// Clears the lock and passes the result through, so early returns in TrySelectNode can
        /// unlock in one expression.
        /// </summary>
        private bool Unlock(bool returnarg)
        {
            this.IsLocked = false;
            return returnarg;
        }

        /// <summary>
        /// The image list holds every provider's images concatenated in registration order, so a
        /// provider's local index is shifted by the image counts of all providers before it. With A
        /// (3 images) then B (2 images), B's index 1 becomes 3 + 1 = 4.
        /// </summary>
        private int SolveImageIndex(DataTreeSectionProvider<TData> provider, int internalindex)
        {
            if (internalindex != int.MaxValue)
            {
                int offset = 0;

                for (int i = 0; i < providers.Count; i++)
                {
                    if (provider.Equals(providers[i]))
                    {
                        return offset + internalindex;
                    }
                    offset += providers[i].NodeImages.Length;
                }
            }
            // int.MaxValue is passed through unshifted, as is any index of a provider not found in
            // the list.
            return internalindex;
        }
        #endregion

        #region public
        public void Register(DataTreeSectionProvider<TData> provider)
        {
            // Subscription, list change and image list rebuild happen together under the provider
            // lock, so the image offsets match the list before any node is created.
            using (ZyLock.Lock(this.providers, "DataTree.Register (providers)"))
            {
                provider.VisibleChanged += new EventHandler(provider_VisibleChanged);
                providers.Add(provider);
                SetImageList();
            }
            // Build runs after the lock is released; it takes the provider lock itself.
            this.Build();
            OnProvidersChanged(EventArgs.Empty);
        }

        public void DeRegister(DataTreeSectionProvider<TData> provider)
        {
            using (ZyLock.Lock(this.providers, "DataTree.DeRegister (providers)"))
            {
                provider.VisibleChanged -= new EventHandler(provider_VisibleChanged);
                providers.Remove(provider);
                // Removal shifts the offsets of every later provider, so the whole image list is
                // rebuilt, not just trimmed.
                SetImageList();
            }
            this.Build();
            OnProvidersChanged(EventArgs.Empty);
        }

        private void provider_VisibleChanged(object sender, EventArgs e)
        {
            // A provider turning visible or hidden adds or removes its root, which needs a full
            // Build.
            this.Build();
            OnProviderVisibleChanged(e);
        }

        private void SetImageList()
        {
            this.ImageList.Images.Clear();

            for (int i = 0; i < providers.Count; i++)
            {
                this.ImageList.Images.AddRange(providers[i].NodeImages);
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // The data is dropped on the node under the current mouse position; only when the
            // provider accepts it is that node's root rebuilt to show the change.
            if (this.GetTagFromMouse(out var tag) && tag.Provider.OnDrapDrop(drgevent.Data, tag.Node))
            {
                RebuildTree(tag.Node);
            }
            base.OnDragDrop(drgevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (this.GetTagFromMouse(out var tag))
            {
                // Set before base.OnDragOver raises DragOver, so the drag helper sees the
                // provider's effect for this node.
                drgevent.Effect = tag.Provider.OnDragOver(drgevent.Data, tag.Node);
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
            base.OnDragOver(drgevent);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            // A drag starts only when the provider supplies data and at least one allowed effect.
            if (this.GetTag(e.Item as TreeNode, out var tag) && tag.Provider.OnDragItem(tag.Node, out var data, out var effects) && effects != DragDropEffects.None)
            {
                this.DoDragDrop(data, effects);
            }
            base.OnItemDrag(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Right-click selects the node under the cursor first, so the context menu that
            // OnAfterSelect builds belongs to that node.
            if (MouseButtons.Right == e.Button)
            {
                TreeNode node = GetNodeAt(e.Location);
                if (node != null && !ReferenceEquals(this.SelectedNode, node))
                {
                    this.SetSelectAction(SelectActionType.ByMouse);
                    this.SelectedNode = node;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            // If collapsing moves the selection, the resulting select is reported as Collapse.
            this.SetSelectAction(SelectActionType.Collapse);
            base.OnBeforeCollapse(e);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            // Loaded children are dropped on collapse and a placeholder put back, so the next
            // expand asks the provider again and the expand glyph stays.
            e.Node.Nodes.Clear();
            if (this.GetTag(e.Node, out var tag))
            {
                if (tag.Node.HasChildren)
                {
                    e.Node.Nodes.Add(CreateEmpty());
                    tag.Provider.OnCollapse(tag.Node);
                }
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (e.Node != null)
            {
                // Loading may be slow, so the wait cursor is shown until all children are added.
                this.Cursor = Cursors.WaitCursor;
                this.SetSelectAction(SelectActionType.Expand);
                base.OnBeforeExpand(e);
                // Removes the placeholder or the previously loaded children before the provider's
                // current children are added.
                e.Node.Nodes.Clear();
                NodeTag tag = e.Node.Tag as NodeTag;
                DataTreeNode[] nodes = tag.Provider.OnExpand(tag.Node);
                
                // For a node with this exact identifier, FilterNode is bypassed and every child
                // the provider returns is shown.
                if (tag.Node.Identifier == "CN=QUEUE")
                {
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        e.Node.Nodes.Add(CreateTreeNode(tag.Provider, nodes[i]));
                    }
                }
                else
                {
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        if (!this.FilterNode(nodes[i]))
                        {
                            e.Node.Nodes.Add(CreateTreeNode(tag.Provider, nodes[i]));
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            else
            {
                // A null node cannot be loaded, so the expand is cancelled.
                e.Cancel = true;
            }
        }

        private void OnBeforeUpdateTree()
        {
            if (this.BeforeUpdateTree != null)
            {
                this.BeforeUpdateTree(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hook for derived trees: returning true hides a child returned by the provider; the base
        /// class hides none.
        /// </summary>
        protected virtual bool FilterNode(DataTreeNode node)
        {
            return false;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            if (LabelEditBegin != null) { LabelEditBegin(this, EventArgs.Empty); }
            // Only an edit started through IDataTree.EditLabel for this node may proceed; any
            // other edit is ended and cancelled at once.
            if (!this.labeleditstate.Validate(e.Node))
            {
                e.Node.EndEdit(true);
                e.CancelEdit = true;
            }
            else
            {
                base.OnBeforeLabelEdit(e);
            }
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            try
            {
                // A null or empty label (for example, the edit left unchanged) ends with no
                // provider call, but the finally block still raises LabelEditEnd.
                if (string.IsNullOrEmpty(e.Label))
                {
                    return;
                }
                if (this.GetTag(e.Node, out var tag) && this.labeleditstate.Validate(tag))
                {
                    // The provider applies the new name to its data, then the edit is cancelled so
                    // the control keeps the old text until the rebuild shows the provider's name.
                    tag.Provider.OnAfterLabelEdit(tag.Node, e.Label);

                    e.Node.EndEdit(true);
                    e.CancelEdit = true;

                    // Reset so that a further edit on this node needs another EditLabel call.
                    this.labeleditstate = LabelEditState.Empty;

                    this.RebuildTree(tag.Node);
                }
            }
            finally
            {
                if (LabelEditEnd != null) { LabelEditEnd(this, EventArgs.Empty); }
            }
        }
        #endregion public

        void IDataTree.EditLabel(DataTreeNode node)
        {
            // The state has to be set before BeginEdit, because BeginEdit raises
            // OnBeforeLabelEdit, which validates against it.
            this.labeleditstate = new LabelEditState(node.TreeNode.Tag as NodeTag);
            node.TreeNode.BeginEdit();
        }

        void IDataTree.UpdateTree()
        {
            this.UpdateTree();
        }

        DataTreeNode IDataTree.RebuildTree(DataTreeNode node, bool selectNode)
        {
            return this.RebuildTree(node, selectNode);
        }

        bool IDataTree.FindInTree(DataTreeNode node, Predicate<DataTreeNode> predicate, out DataTreeNode result)
        {
            return this.FindInTree(node, predicate, out result);
        }

        bool IDataTree.SolveProviderRootNode(IDataTreeSectionProvider provider, out DataTreeNode node)
        {
            return this.SolveProviderRootNode(provider, out node);
        }
        string IDataTree.SolveNodeIdentifier(DataTreeNode node)
        {
            // A data node not yet attached to a tree node has no path, so its identifier is empty.
            if (node.HasTreeNode)
            {
                return this.SolveNodeIdentifier(node.TreeNode);
            }
            return string.Empty;
        }
        IDataTreeSectionProvider[] IDataTree.Providers
        {
            get
            {
                IDataTreeSectionProvider[] result = new IDataTreeSectionProvider[providers.Count];
                for (int i = 0; i < providers.Count; i++)
                {
                    result[i] = providers[i];
                }
                return result;
            }
        }

        #region private

        #region get node(s)

        /// <summary>
        /// Resolves the tree node stored by CreateTreeNode and throws for a data node that was
        /// never placed in this tree.
        /// </summary>
        private TreeNode RequireTreeNode(DataTreeNode node)
        {
            TreeNode result = node.TreeNode;
            if (result == null)
            {
                throw new InvalidOperationException("Node is not registered in tree");
            }
            return result;
        }

        /// <summary>
        /// Climbs to the top root and searches in preorder through loaded nodes only; children
        /// still behind a placeholder are not visited. On no match result is null.
        /// </summary>
        private bool FindInTree(DataTreeNode node, Predicate<DataTreeNode> predicate, out DataTreeNode result)
        {
            TreeNode root = RequireTreeNode(node);

            while (root.Parent != null)
            {
                root = root.Parent;
            }

            IEnumerable<TreeNode> subtree = this.GetSubtree(root);

            NodeTag tag;

            foreach (TreeNode t in subtree)
            {
                if (this.GetTag(t, out tag))
                {
                    if (predicate(tag.Node))
                    {
                        result = tag.Node;
                        return true;
                    }
                }
            }

            result = null;
            return false;
        }

        /// <summary>
        /// Replaces the root holding the given data node with a freshly built one, re-expands what
        /// was expanded, and can reselect the given data node in the new tree.
        /// </summary>
        private DataTreeNode RebuildTree(DataTreeNode node, bool selectNode = true)
        {
            if (this.InvokeRequired)
            {
                // Runs the whole rebuild synchronously on the UI thread and returns its result to
                // the calling thread.
                return (DataTreeNode)this.Invoke(new Func<DataTreeNode>(() => { return RebuildTree(node, selectNode); }));
            }

            this.IsLocked = true;

            TreeNode root = RequireTreeNode(node);

            while (root.Parent != null)
            {
                root = root.Parent;
            }

            // The expanded nodes are captured in preorder before Collapse, because OnAfterCollapse
            // throws away the loaded children.
            Queue<NodeTag> nodegraph = new Queue<NodeTag>(this.GetExpandedSubNodes(root));

            root.Collapse();

            // With no node selected, the old node is not reselected on that account.
            bool selectoldnode = this.SelectedNode != null && this.SelectedNode.Name == root.Name;

            if (this.GetTag(root, out var rootTag))
            {
                TreeNode newroot = this.CreateRoot(rootTag.Provider);

                // The new root goes back to the old root's position instead of being re-sorted.
                int rootindex = root.Index;

                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    // Every root whose data node equals the new root's is removed; the decrement
                    // keeps the index on the element shifted into the removed slot.
                    if (this.Nodes[i].Tag.Equals(newroot.Tag))
                    {
                        this.Nodes.RemoveAt(i--);
                    }
                }
                root = newroot;

                this.Nodes.Insert(rootindex, root);
            }

            // Re-expansion loads each level anew from the provider while still locked, so these
            // expands raise no selection handling.
            this.ExpandFromGraph(root, nodegraph);

            this.IsLocked = false;

            // The lock is cleared first, so the reselect goes through OnAfterSelect and reports
            // data.
            if ((selectNode || selectoldnode) && this.GetTag(root, out rootTag))
            {
                // Matching uses the data node's equality, so the new tree node built for an equal
                // data node is found.
                if (this.FindInTree(rootTag.Node, (n) => { return n.Equals(node); }, out var newnode))
                {
                    this.SelectedNode = newnode.TreeNode;
                }
            }
            if (this.GetTag(root, out var roottag))
            {
                return roottag.Node;
            }
            else
            {
                return DataTreeNode.Empty;
            }
        }

        /// <summary>
        /// True only when the node exists and carries a NodeTag; null nodes and the string-tagged
        /// placeholder give false and a null tag.
        /// </summary>
        protected bool GetTag(TreeNode node, out NodeTag tag)
        {
            if (node == null || node.Tag == null || !(node.Tag is NodeTag))
            {
                tag = null;
            }
            else
            {
                tag = node.Tag as NodeTag;
            }
            return tag != null;
        }

        /// <summary>
        /// Lazy preorder walk: root.Nodes.Count is read only after the root has been yielded, so
        /// children loaded while the caller handles the root are also visited.
        /// </summary>
        private IEnumerable<TreeNode> GetSubtree(TreeNode root)
        {
            yield return root;

            for (int i = 0; i < root.Nodes.Count; i++)
            {
                foreach (TreeNode n in this.GetSubtree(root.Nodes[i]))
                {
                    yield return n;
                }
            }
        }

        /// <summary>
        /// Preorder list of the tags of expanded nodes, in the order ExpandFromGraph replays it.
        /// </summary>
        private IEnumerable<NodeTag> GetExpandedSubNodes(TreeNode node)
        {
            foreach (TreeNode n in this.GetSubtree(node))
            {
                if (n.IsExpanded && this.GetTag(n, out var t))
                {
                    yield return t;
                }
            }
        }

        #endregion

        #region expand from graph

        /// <summary>
        /// Walks the fresh subtree in preorder and expands each node whose tag matches the head of
        /// the queue. Expanding loads children that the lazy walk then visits, so nested expansions
        /// are restored level by level; matching is strictly in queue order.
        /// </summary>
        private void ExpandFromGraph(TreeNode root, Queue<NodeTag> graph)
        {
            NodeTag tag;
            foreach (TreeNode n in this.GetSubtree(root))
            {
                // Stops as soon as every recorded node has been handled, so the rest of the tree
                // is not walked.
                if (graph.Count == 0) { return; }
                if (this.GetTag(n, out tag) && graph.Peek().Equals(tag))
                {
                    n.Expand();
                    graph.Dequeue();
                }
            }
        }
        #endregion

        #region eventhandling
        private static string logId = "DataTree";

        protected virtual void OnDataSelected(DataTreeNode node, TData[] coll, SelectActionType action)
        {
            if (DataSelected != null)
            {
                DataSelected(this, new DataTreeDataEventArgs<TData>(node, coll, action));
            }
        }

        private void OnImageCascadeChanged(EventArgs e)
        {
            if (ImageCascadeChanged != null) { ImageCascadeChanged(this, e); }
        }

        private void OnProvidersChanged(EventArgs e)
        {
            if (ProvidersChanged != null) { ProvidersChanged(this, e); }
        }

        private void OnProviderVisibleChanged(EventArgs e)
        {
            if (ProviderVisibleChanged != null) { ProviderVisibleChanged(this, e); }
        }
        #endregion
        #endregion

        #region noded
        public string CurrentNodeText
        {
            get { return this.currentNodeText; }
        }

        public string CurrentNodeDn
        {
            get { return this.currentNodeDn; }
        }

        /// <summary>
        /// False until a selection has been made or restored; while false, OnAfterSelect asks the
        /// provider for data from the saved node information instead of the node itself.
        /// </summary>
        private bool restoredAfterPowerup = false;
        public bool RestoredAfterPowerup
        {
            get
            {
                return this.restoredAfterPowerup;
            }
            set
            {
                this.restoredAfterPowerup = value;
            }
        }

        /// <summary>
        /// Reads a string from GetSelectionForSave, then selects the saved path by node names under
        /// the saved root. An empty string skips parsing and uses the fields as they are.
        /// </summary>
        public void RestoreSelection(string selection)
        {
            Log.LogOkLowLevel(logId, string.Format("RestoreSelection: {0}", selection));
            if (!string.IsNullOrEmpty(selection))
            {
                string[] keys = selection.Split(';');
                this.nodeTree.Clear();
                // At least ten fields are needed for the fixed fields that follow the path.
                if (keys.Length >= 10)
                {
                    int nodeTreeCount;
                    if (int.TryParse(keys[0], out nodeTreeCount))
                    {
                        for (int i = 0; i < nodeTreeCount; i++)
                        {
                            nodeTree.Add(keys[1 + i]);
                        }
                    }
                    else
                    {
                        // With an unreadable count no path is read and the offset of -1 makes the
                        // fixed fields start at keys[0].
                        nodeTreeCount = -1;
                    }
                    this.currentRootNodeName = keys[1 + nodeTreeCount];
                    this.currentNodeName = keys[2 + nodeTreeCount];
                    this.currentNodeText = keys[3 + nodeTreeCount];
                    this.currentNodeDn = keys[4 + nodeTreeCount];
                    this.isRootNode = bool.Parse(keys[5 + nodeTreeCount]);
                    this.isMember = bool.Parse(keys[6 + nodeTreeCount]);
                    this.isPublic = bool.Parse(keys[7 + nodeTreeCount]);
                    this.isLocation = bool.Parse(keys[8 + nodeTreeCount]);
                    this.isTreeNode = bool.Parse(keys[9 + nodeTreeCount]);
                    this.selNodeIdentifier = keys[10 + nodeTreeCount];
                }
            }
            bool found = false;

            TreeNode curnode = new TreeNode();
            // Falls back to the first root when no root has the saved name.
            curnode = this.Nodes[0];
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (this.Nodes[i].Name == this.currentRootNodeName)
                {
                    found = true;
                    curnode = this.Nodes[i];
                    break;
                }
            }
            if (found)
            {
                Log.LogOkLowLevel(logId, string.Format("RestoreSelection: {0} found and selected", this.currentRootNodeName));

                curnode.Expand();
                // now go over the nodes list and search for the node 
                TreeNode n = curnode;
                TreeNode[] nresult = null;
                for (int i = 0; i < nodeTree.Count; i++)
                {
                    n.Expand();
                    // Each step searches only the direct children by name, expanding the current
                    // node first so that they are loaded.
                    nresult = n.Nodes.Find(nodeTree[i], false);
                    if (nresult.Length == 0)
                    {
                        break;
                    }
                    n = nresult[0];
                }
                if (nresult != null && nresult.Length > 0)
                {
                    // Set before selecting, so OnAfterSelect treats the selection as manual and
                    // asks the provider with OnClick.
                    this.RestoredAfterPowerup = true;
                    this.SelectedNode = nresult[0];
                    Log.LogOkLowLevel(logId, string.Format("RestoreSelection: Child node chosen = {0}", nresult[0].Name));
                }
                else
                {
                    if (nodeTree.Count == 0)
                    {
                        this.RestoredAfterPowerup = true;
                        this.SelectedNode = curnode;
                        Log.LogOkLowLevel(logId, string.Format("RestoreSelection: Main node chosen = {0}", curnode.Name));
                    }
                    else
                    {
                        // When the saved path is not found, the root is selected; while hidden,
                        // RestoredAfterPowerup keeps its value, so OnAfterSelect can still use the
                        // saved node information.
                        if (this.Visible)
                        {
                            this.RestoredAfterPowerup = true;
                            Log.LogOkLowLevel(logId, string.Format("RestoreSelection: Group tree visible RestoreAfterPowerup set to true. selected node = {0}", curnode.Name));
                        }
                        this.SelectedNode = curnode;
                        Log.LogOkLowLevel(logId, string.Format("RestoreSelection: Group tree NOT visible. Selected node = {0}", curnode.Name));
                    }
                }
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("RestoreSelection: {0} NOT found. Selecting: {1}", this.currentRootNodeName, curnode.Name));
                this.RestoredAfterPowerup = true;
                this.SelectedNode = curnode;
            }
        }

        /// <summary>
        /// Format is "count;path names…;root name;node name;text;dn;five flags;identifier". With
        /// path A, B under root R: "2;A;B;R;B;…". RestoreSelection reads the same order back.
        /// </summary>
        public string GetSelectionForSave()
        {
            Log.LogOkLowLevel("DataTree", "GetSelectionForSave");

            StringBuilder sb = new StringBuilder();
            sb.Append(nodeTree.Count.ToString());
            sb.Append(";");
            for (int i = 0; i < nodeTree.Count; i++)
            {
                sb.Append(nodeTree[i]);
                sb.Append(";");
            }
            sb.Append(this.currentRootNodeName);
            sb.Append(";");
            sb.Append(this.currentNodeName);
            sb.Append(";");
            sb.Append(this.currentNodeText);
            sb.Append(";");
            sb.Append(this.currentNodeDn);
            sb.Append(";");
            sb.Append(this.isRootNode.ToString());
            sb.Append(";");
            sb.Append(this.isMember.ToString());
            sb.Append(";");
            sb.Append(this.isPublic.ToString());
            sb.Append(";");
            sb.Append(this.isLocation.ToString());
            sb.Append(";");
            sb.Append(this.isTreeNode.ToString());
            sb.Append(";");
            sb.Append(this.selNodeIdentifier);

            return sb.ToString();
        }

        /// <summary>
        /// Records the selected node for saving, but only while the tree is visible; a hidden tree
        /// keeps the last visible selection.
        /// </summary>
        private void SetCurrentNodeInfo(TreeNode node, NodeTag tag)
        {
            if (this.Visible)
            {
                this.RestoredAfterPowerup = true;
                this.selNodeIdentifier = SelectedNodeIdentifier;
                this.currentNodeName = node.Name;
                this.currentNodeText = node.Text;

                TreeNode parent = node;
                nodeTree.Clear();
                // Climbs until the parent is the top root or has an empty name, collecting names
                // leaf first. For R > A > B it collects B, A; the reverse gives A, B and R becomes
                // the root name.
                while (parent.Parent != null && !string.IsNullOrEmpty(parent.Parent.Name))
                {
                    nodeTree.Add(parent.Name);
                    parent = parent.Parent;
                }
                // store it in reverse order...
                nodeTree.Reverse();
                this.currentRootNodeName = parent.Name;
                // The provider fills the flags and dn that SolveFromDn later needs to resolve data
                // for this node.
                tag.Provider.GetNodeInfo(tag.Node, out this.isRootNode, out this.isMember, out this.isPublic, out this.isLocation, out this.isTreeNode, out this.currentNodeDn);
                Log.LogOkLowLevel("DataTree", string.Format("SetCurrentNodeInfo: currentRootNodeName = {0}, currentNodeText = {1}, isRootNode = {2}, isMember = {3}, isPublic = {4}, isLocation = {5}, isTreeNode = {6}, currentNodeDn = {7}, selNodeIdentifier = {8}", this.currentRootNodeName, this.currentNodeText, this.isRootNode, this.isMember, this.isPublic, this.isLocation, this.isTreeNode, this.currentNodeDn, this.selNodeIdentifier));
            }
        }

        /// <summary>
        /// Together with restoreFinished, lets a second select of the same node, such as the one
        /// the deferred timer raises, return without calling the provider again.
        /// </summary>
        private TreeNode nodeonafterselect = null;
        private bool restoreFinished = false;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            try
            {
                // Before restoring has finished, the repeat is not suppressed, so a select raised
                // during startup is handled again by the timer.
                if (this.nodeonafterselect != null && ReferenceEquals(this.nodeonafterselect, e.Node) && this.restoreFinished)
                {
                    return;
                }

                this.nodeonafterselect = e.Node;

                this.Cursor = Cursors.WaitCursor;

                // During a rebuild the node is recorded but providers, menu and DataSelected are
                // not touched.
                if (this.islocked)
                {
                    return;
                }

                base.OnAfterSelect(e);
                if (this.GetTag(this.SelectedNode, out var tag))
                {
                    // The context menu is rebuilt from the selected node's provider on each
                    // handled select.
                    this.ContextMenuStrip.Items.Clear();
                    DataTreeMenuItem[] items = tag.Provider.OnContextMenu(tag.Node);
                    if (items.Length > 0)
                    {
                        for (int i = 0; i < items.Length; i++)
                        {
                            this.ContextMenuStrip.Items.Add(items[i].CreateToolStripItem());
                        }
                    }

                    TData[] data;
                    // Before any manual or restored selection, data comes from the saved dn and
                    // flags instead of the node, and the reason becomes PowerUp.
                    if (this.RestoredAfterPowerup == false)
                    {
                        Log.LogOkLowLevel(logId, string.Format("OnAfterSelect. Using Powerup settings currentNodeDn = {0}, currentNodeText = {1}, TreeViewAction = {2}", this.currentNodeDn, this.currentNodeText, e.Action));
                        data = tag.Provider.SolveFromDn(this.currentNodeDn, this.currentNodeText, this.isRootNode, this.isMember, this.isPublic, this.isLocation, this.isTreeNode);
                        this.SetSelectAction(SelectActionType.PowerUp);
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, string.Format("OnAfterSelect. Manual selecting node"));
                        // From here on, repeated selects of the same node are suppressed.
                        this.restoreFinished = true;
                        this.SetCurrentNodeInfo(this.SelectedNode, tag);
                        data = tag.Provider.OnClick(tag.Node);
                    }
                    // Direct user actions override any reason set earlier; Unknown and other
                    // actions keep the reason already stored.
                    switch (e.Action)
                    {
                        case TreeViewAction.ByKeyboard:
                            this.SetSelectAction(SelectActionType.ByKeyboard);
                            break;

                        case TreeViewAction.ByMouse:
                            this.SetSelectAction(SelectActionType.ByMouse);
                            break;
                    }
                    Log.LogOkLowLevel(logId, string.Format("OnAfterSelect. OnDataSelected Node = {0}", tag.Node));
                    this.OnDataSelected(tag.Node, data, this.selectaction);
                }
                // Reset so that the next select without an explicit reason is reported as
                // ByIdentifier.
                this.SetSelectAction(SelectActionType.ByIdentifier);
                this.Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                Log.LogExceptionLowLevel(logId, "OnAfterSelect " + e.Node?.Name + ", error: ", Ex);
            }
        }

        #region build
        /// <summary>
        /// Rebuilds all roots from the visible providers while keeping the expanded nodes. From
        /// another thread it only queues itself with BeginInvoke and returns before the tree has
        /// changed.
        /// </summary>
        protected virtual void Build()
        {
            switch (this.buildstate)
            {
                case BuildState.Deactivated:
                    this.buildstate = BuildState.PendingBuild; return;

                case BuildState.PendingBuild:
                    return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(Build));
                return;
            }

            this.IsLocked = true;

            // One preorder list of expanded tags per current root, in the current (already sorted)
            // root order.
            Queue<Queue<NodeTag>> savedgraph = new Queue<Queue<NodeTag>>();
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                savedgraph.Enqueue(new Queue<NodeTag>(this.GetExpandedSubNodes(this.Nodes[i])));
            }

            this.Nodes.Clear();

            // Roots are created under the provider lock, so Register and DeRegister cannot change
            // the list mid-build.
            using (ZyLock.Lock(this.providers, "DataTree.Build (providers)"))
            {
                for (int i = 0; i < providers.Count; i++)
                {
                    if (providers[i].Visible)
                    {
                        Log.LogOkLowLevel("DataTree", $"DataTree.Build. provider = {providers[i].ToString() }");
                        this.Nodes.Add(CreateRoot(providers[i]));
                    }
                }
            }

            // Sorting by provider SortIndex puts the new roots in the same order as the saved
            // lists, which the merge below relies on.
            this.Sort();
            for (int j = 0; j < Nodes.Count; j++)
            {
                if (savedgraph.Count == 0)
                {
                    break;
                }
                else if (savedgraph.Peek().Count == 0)
                {
                    savedgraph.Dequeue();
                    // An empty saved list is dropped and the same root is checked against the next
                    // list.
                    j--;
                }
                else
                {
                    Queue<NodeTag> referencegraph = savedgraph.Peek();
                    if (this.GetTag(this.Nodes[j], out var tag))
                    {

                        // Merges two lists ordered by SortIndex. Old roots 1 and 3 expanded, new
                        // roots 1, 2, 3: root 1 matches, root 2 is below list 3 and is skipped,
                        // root 3 matches.
                        int result = tag.Provider.SortIndex.CompareTo(referencegraph.Peek().Provider.SortIndex);
                        if (result == 0)
                        {
                            this.ExpandFromGraph(Nodes[j], referencegraph);
                            savedgraph.Dequeue();
                        }
                        else if (result > 0)
                        {
                            // A saved list whose provider sorts before this root has no matching
                            // new root and is discarded.
                            savedgraph.Dequeue();
                        }
                    }
                }
            }
            this.IsLocked = false;
        }
        #endregion

        #region create nodes
        protected virtual TreeNode CreateRoot(DataTreeSectionProvider<TData> provider)
        {
            // A root is the tree node for the provider's section root data node.
            return CreateTreeNode(provider, provider.CreateSectionRoot());
        }

        /// <summary>
        /// Maps the provider-local image indices to the shared image list, tags the node, and
        /// stores the tree node on the data node as a back-reference used by selection, edit and
        /// rebuild.
        /// </summary>
        protected virtual TreeNode CreateTreeNode(DataTreeSectionProvider<TData> provider, DataTreeNode datatreenode)
        {
            TreeNode node = new TreeNode();
            node.ImageIndex = this.SolveImageIndex(provider, datatreenode.ImageIndex);
            node.SelectedImageIndex = this.SolveImageIndex(provider, datatreenode.SelectedImageIndex);
            node.Tag = new NodeTag(provider, datatreenode);
            node.Text = datatreenode.Text;
            node.Name = datatreenode.Name;
            datatreenode.TreeNode = node;
            if (datatreenode.HasChildren)
            {
                // The placeholder gives the node an expand glyph; OnBeforeExpand replaces it with
                // the real children.
                node.Nodes.Add(CreateEmpty());
            }
            return node;
        }

        protected virtual TreeNode CreateEmpty()
        {
            #pragma warning disable S1481 // Unused local variables should be removed
            TreeNode result = new TreeNode() { Tag = EMPTY_NODE_TAG };
            #pragma warning restore S1481 // Unused local variables should be removed
            return result;
        }

        protected virtual bool IsEmpty(TreeNode node)
        {
            return node.Tag != null && node.Tag.Equals(EMPTY_NODE_TAG);
        }
        #endregion

        #region extensions
        /// <summary>
        /// Uses the current mouse position rather than any event coordinates to find the node.
        /// </summary>
        protected bool GetTagFromMouse(out NodeTag tag)
        {
            if (this.GetNode(out var node))
            {
                return GetTag(node, out tag);
            }
            else
            {
                tag = null;
                return false;
            }
        }

        protected bool GetNode(out TreeNode node)
        {
            Point clientpoint = this.PointToClient(MousePosition);
            node = this.GetNodeAt(clientpoint);
            return node != null;
        }

        /// <summary>
        /// Links a tree node to its provider and data node; equality and hash use the data node
        /// only, so tags of rebuilt tree nodes for the same data node compare equal.
        /// </summary>
        public class NodeTag : BaseDataTree.BaseNodeTag
        {
            public readonly DataTreeSectionProvider<TData> Provider;

            public NodeTag(DataTreeSectionProvider<TData> provider, DataTreeNode node) : base(node)
            {
                this.Provider = provider;
            }
            public override bool Equals(object obj)
            {
                if (obj is NodeTag)
                {
                    return this.Node.Equals((obj as NodeTag).Node);
                }
                else
                {
                    // A tag also compares equal to a raw object that its data node considers
                    // equal.
                    return this.Node.Equals(obj);
                }
            }

            public override int GetHashCode()
            {
                return this.Node.GetHashCode();
            }
        }
        #endregion
        #endregion
    }
}
