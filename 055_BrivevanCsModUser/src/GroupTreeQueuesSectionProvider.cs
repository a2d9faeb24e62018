/*
 * Shows queues as a section of the data tree and turns node clicks into User arrays, in the same
 * shape as the hunt-group section. CreateSectionRoot builds a synthetic root queue from DN_ROOT
 * and Desc, and OnExpand adds queues looked up by the node's label as leaves. OnClick and
 * SolveFromDn both reach GetUsers with flags matching those GetNodeInfo reports, so a node and its
 * saved flags resolve to the same users. Queue nodes offer a cloned Queue as copy-only drag data
 * and an add-to-favorites menu entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.User.Properties;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeQueuesSectionProvider : DataTreeSectionProvider<User>
    {
        /// <summary>
        /// Dn of the synthetic root; IsRootNode compares a node's queue Dn against it.
        /// </summary>
        public static readonly string DN_ROOT = "CN=QUEUE";

        #region Imagery Indices

        /// <summary>
        /// Indices into nodeimages, matching the constructor's array order.
        /// </summary>
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 1;
        
        #endregion

        public override string ProviderId
        {
            get { return "provider_queues"; }
        }
        protected override int SortIndex
        {
            // Position among the section providers; the organization and hunt-group providers use
            // 60 and 70.
            get { return 50; }
        }

        public override System.Drawing.Image[] NodeImages
        {
            get { return this.nodeimages; }
        }

        private UserProvider userprovider;
        private GroupTreeUserMenuItem usercontexthandler;
        private Image[] nodeimages;
        
        public GroupTreeQueuesSectionProvider(IDataTree datatree, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;

            this.nodeimages = new Image[]
            {
                Resources.person_active,
                Resources.person_inactive
            };
        }

        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            // The root and any node that is not a queue node cannot be dragged; others offer a
            // clone of their Queue for copying, and a null clone cancels the drag.
            QueueTreeNode qnode = node as QueueTreeNode;
            if ((qnode == null) || (qnode.IsRootNode))
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }

            data = qnode.Queue.Clone();
            allowedeffects = DragDropEffects.Copy;
            return (data != null);
        }

        /// <summary>
        /// -1 means the count has not been fetched; it is fetched once and reused on every later
        /// root rebuild.
        /// </summary>
        private int queuesCount = -1;
        protected override DataTreeNode CreateSectionRoot()
        {
            if (this.queuesCount < 0)
            {
                this.queuesCount = this.userprovider.GetQueuesCount();
            }
            bool haschildren = (this.queuesCount > 0);
            // The root queue has Id 0, so IsEmptyQueue is true and it gets no favorites entry.
            return new QueueTreeNode(new Queue(0, DN_ROOT, this.Desc), haschildren);
        }

        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            List<DataTreeNode> nodes = new List<DataTreeNode>();
            if (node is QueueTreeNode)
            {
                // Lookup uses the node's label (Desc for the root); children are created without
                // children, keeping the tree one level deep.
                foreach (Queue q in this.userprovider.GetQueues(node.Text))
                {
                    nodes.Add(new QueueTreeNode(q, false));
                }
            }
            return nodes.ToArray();
        }

        /// <param name="dn">It is a string with generic meaning. It can be Dn or GroupId.</param>
        private User[] GetUsers(string dn, string nodeText, bool isRootNode, bool isTreeNode, bool isLocation)
        {
            // A queue node wins over a location; a node of neither kind gets an empty array.
            if (isTreeNode)
            {
                if (isRootNode)
                {
                    // Root: every user of type Queue, through the GetQueues overload taking a type
                    // name rather than a label.
                    return new List<User>(this.userprovider.GetQueues(Brivevan.Cs.Lib.Net.Mail.UsrTypeName.Queue)).ToArray();
                }
                return new User[] { this.userprovider.GetUserFromDn(dn) };
            }
            else if (isLocation)
            {
                // Location: users of type Queue filtered by the location's label.
                return new List<User>(this.userprovider.GetUsers(nodeText, Brivevan.Cs.Lib.Net.Mail.UsrTypeName.Queue)).ToArray();
            }
            return new User[0];
        }
        protected override User[] OnClick(DataTreeNode node)
        {
            // Non-queue nodes keep an empty dn and isRootNode false; a location is resolved
            // through nodeText alone.
            string dn = "";
            string nodeText = node.Text;
            bool isRootNode = false;
            // Same type tests as GetNodeInfo, so a direct click and a later SolveFromDn agree.
            bool isTreeNode = node is QueueTreeNode;
            bool isLocation = node is QueueLocation;
            if (isTreeNode)
            {
                QueueTreeNode qNode = node as QueueTreeNode;
                isRootNode = qNode.IsRootNode;
                dn = qNode.Queue.Dn;
            }
            return GetUsers(dn, nodeText, isRootNode, isTreeNode, isLocation);
        }
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            // isMember and isPublic play no part for queues.
            return GetUsers(dn, nodeText, isRootNode, isTreeNode, isLocation);
        }

        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";
            // The two checks cannot both pass, as the location and queue node classes come from
            // different bases.
            if (node is QueueLocation)
            {
                isLocation = true;
            }
            if (node is QueueTreeNode)
            {
                QueueTreeNode qNode = node as QueueTreeNode;
                isRootNode = qNode.IsRootNode;
                currentNodeDn = qNode.Queue.Dn;
                isTreeNode = true;
            }
        }

        protected override Brivevan.Cs.Lib.Windows.Forms.DataTree.DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            QueueTreeNode qnode = node as QueueTreeNode;
            // Only a real queue (nonzero Id) gets an add-to-favorites entry keyed by its Dn; other
            // nodes get the base menu.
            if ((qnode != null) && (!qnode.Queue.IsEmptyQueue))
            {
                return (new Brivevan.Cs.Lib.Windows.Forms.DataTree.DataTreeMenuItem[]
                {
                    this.usercontexthandler.CreateAddToFavorites(node, qnode.Queue.Dn)
                });
            }
            return base.OnContextMenu(node);
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            // Queue nodes are identified by Dn; other nodes by their label, since locations share
            // DN_ESCAPE.
            if (node is QueueTreeNode)
            {
                return (node as QueueTreeNode).Queue.Dn;
            }
            return node.Text;
        }
        /// <summary>
        /// Wraps one Queue; always flagged member and public, identified by the queue's Dn and
        /// labeled with its DisplayName.
        /// </summary>
        private class QueueTreeNode : GroupTreeDataNode
        {
            public readonly Queue Queue;
            public bool IsRootNode
            {
                get { return this.Queue.Dn.Equals(DN_ROOT); }
            }
            public QueueTreeNode(Queue queue, bool haschildren)
                : base(queue.Dn, true, true, queue.DisplayName, haschildren)
            {
                this.Queue = queue;
                this.SelectedImageIndex = GroupTreeQueuesSectionProvider.IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = GroupTreeQueuesSectionProvider.IMAGE_INDEX_PERSON_INACTIVE;
            }
        }
        /// <summary>
        /// Expandable location node sharing the DN_ESCAPE identifier; OnExpand returns nothing for
        /// it, and clicks resolve through its text.
        /// </summary>
        private class QueueLocation : DataTreeNode
        {
            public QueueLocation(string text)
                : base(GroupTreeDataNode.DN_ESCAPE, text, true)
            {
                this.SelectedImageIndex = GroupTreeQueuesSectionProvider.IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = GroupTreeQueuesSectionProvider.IMAGE_INDEX_PERSON_INACTIVE;
            }
        }
    }
}
