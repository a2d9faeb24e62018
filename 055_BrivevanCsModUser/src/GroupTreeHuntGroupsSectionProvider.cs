/*
 * Shows hunt groups as a section of the data tree and turns node clicks into User arrays.
 * CreateSectionRoot builds a synthetic root hunt group from DN_ROOT and the section's Desc.
 * OnExpand asks the user provider for groups by the node's label and adds them as leaves. OnClick,
 * SolveFromDn and GetNodeInfo classify nodes as the root, a single hunt group or a location, and
 * fetch users to match. Hunt-group nodes carry a clone of their group as copy-only drag data and
 * offer an add-to-favorites menu entry.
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
    public class GroupTreeHuntGroupsSectionProvider : DataTreeSectionProvider<User>
    {
        /// <summary>
        /// Dn of the synthetic root; IsRootNode compares a node's group Dn against it.
        /// </summary>
        public static readonly string DN_ROOT = "CN=HUNTGROUP";

        #region Imagery Indices

        /// <summary>
        /// Indices into nodeimages: selected nodes show the active image, the others the inactive
        /// one.
        /// </summary>
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 1;

        #endregion

        #region Nodes

        /// <summary>
        /// Wraps one HuntGroup; the node is always flagged member and public, with the group's Dn
        /// as identifier and its DisplayName as label.
        /// </summary>
        private class HuntGroupTreeNode : GroupTreeDataNode
        {
            public readonly HuntGroup HuntGroup;
            public bool IsRootNode
            {
                get { return this.HuntGroup.Dn.Equals(DN_ROOT); }
            }
            public HuntGroupTreeNode(HuntGroup huntgroup, bool haschildren)
                : base(huntgroup.Dn, true, true, huntgroup.DisplayName, haschildren)
            {
                this.HuntGroup = huntgroup;
                this.SelectedImageIndex = GroupTreeHuntGroupsSectionProvider.IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = GroupTreeHuntGroupsSectionProvider.IMAGE_INDEX_PERSON_INACTIVE;
            }
        }
        /// <summary>
        /// Location node: every instance shares the DN_ESCAPE identifier, so SolveNodeIdentifier
        /// and OnClick use its text instead; OnExpand returns no children for it.
        /// </summary>
        private class HuntGroupLocation : DataTreeNode
        {
            public HuntGroupLocation(string text)
                : base(GroupTreeDataNode.DN_ESCAPE, text, true)
            {
                this.SelectedImageIndex = GroupTreeHuntGroupsSectionProvider.IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = GroupTreeHuntGroupsSectionProvider.IMAGE_INDEX_PERSON_INACTIVE;
            }
        }
        #endregion

        public override string ProviderId
        {
            get { return "provider_huntgroups"; }
        }
        protected override int SortIndex
        {
            // Position among the section providers; the queue and organization providers use 50
            // and 60.
            get { return 70; }
        }

        public override System.Drawing.Image[] NodeImages
        {
            get { return this.nodeimages; }
        }

        private UserProvider userprovider;
        private GroupTreeUserMenuItem usercontexthandler;
        private Image[] nodeimages;
        
        public GroupTreeHuntGroupsSectionProvider(IDataTree datatree, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;

            // Order must match the index constants: person_active at 0, person_inactive at 1.
            this.nodeimages = new Image[]
            {
                Resources.person_active,
                Resources.person_inactive
            };
        }

        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            // The root and any node that is not a hunt-group node cannot be dragged; the others
            // offer a clone of their HuntGroup for copying only.
            HuntGroupTreeNode hgnode = node as HuntGroupTreeNode;
            if ((hgnode == null) || (hgnode.IsRootNode))
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }

            data = hgnode.HuntGroup.Clone();
            allowedeffects = DragDropEffects.Copy;
            // A null clone cancels the drag.
            return (data != null);
        }

        /// <summary>
        /// -1 means the count has not been fetched; the first CreateSectionRoot stores it and later
        /// root rebuilds reuse it, since nothing resets it.
        /// </summary>
        private int huntGroupCount = -1;
        protected override DataTreeNode CreateSectionRoot()
        {
            if (this.huntGroupCount < 0)
            {
                this.huntGroupCount = this.userprovider.GetHuntGroupsCount();
            }
            bool haschildren = (this.huntGroupCount > 0);
            // The root group has Id 0, so IsEmptyHuntGroup is true and OnContextMenu gives it no
            // favorites entry.
            return new HuntGroupTreeNode(new HuntGroup(0, DN_ROOT, this.Desc), haschildren);
        }

        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            List<DataTreeNode> nodes = new List<DataTreeNode>();
            if (node is HuntGroupTreeNode)
            {
                // Groups are looked up by the node's label, not its Dn; for the root that is Desc.
                // Each child is created without children, so the tree stays one level deep.
                foreach (HuntGroup hg in this.userprovider.GetHuntGroups(node.Text))
                {
                    nodes.Add(new HuntGroupTreeNode(hg, false));
                }
            }
            return nodes.ToArray();
        }

        protected override User[] OnClick(DataTreeNode node)
        {
            if (node is HuntGroupTreeNode)
            {
                HuntGroupTreeNode hgnode = node as HuntGroupTreeNode;
                if (hgnode.IsRootNode)
                {
                    // Root click returns every hunt-group user from GetUsersNoCustom, copied to an
                    // array.
                    return new List<User>(this.userprovider.GetUsersNoCustom(UsrTypeName.HuntGroup)).ToArray();
                }
                // A single group click resolves to the one user with the group's Dn.
                return new User[] { this.userprovider.GetUserFromDn(hgnode.HuntGroup.Dn) };
            }
            else if (node is HuntGroupLocation)
            {
                // Location click returns hunt-group users filtered by the location's label.
                return new List<User>(this.userprovider.GetUsers(node.Text, UsrTypeName.HuntGroup)).ToArray();
            }
            return new User[0];
        }
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            // Ignores every node flag and returns the HuntGroupMember users that carry the given
            // dn.
            List<User> users = new List<User>(this.userprovider.GetUsersWithDn(UsrTypeName.HuntGroupMember, dn));
            return users.ToArray();
        }


        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            // Defaults for nodes of neither type: all flags false and an empty Dn.
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";
            if (node is HuntGroupTreeNode)
            {
                HuntGroupTreeNode hgnode = node as HuntGroupTreeNode;
                isRootNode = hgnode.IsRootNode;
                currentNodeDn = hgnode.HuntGroup.Dn;
                // isMember and isPublic stay false here even though the node's own IsMember and
                // IsPublic are true.
                isTreeNode = true;
            }
            if (node is HuntGroupLocation)
            {
                isLocation = true;
            }
        }

        protected override Brivevan.Cs.Lib.Windows.Forms.DataTree.DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            HuntGroupTreeNode hgnode = node as HuntGroupTreeNode;
            // Only a real group (nonzero Id) gets an add-to-favorites entry keyed by its Dn;
            // everything else gets the base menu.
            if ((hgnode != null) && (!hgnode.HuntGroup.IsEmptyHuntGroup))
            {
                return new Brivevan.Cs.Lib.Windows.Forms.DataTree.DataTreeMenuItem[]
                {
                    this.usercontexthandler.CreateAddToFavorites(node, hgnode.HuntGroup.Dn)
                };
            }
            return base.OnContextMenu(node);
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            // Hunt-group nodes are identified by Dn; other nodes by their label, since locations
            // all share DN_ESCAPE.
            if (node is HuntGroupTreeNode)
            {
                return (node as HuntGroupTreeNode).HuntGroup.Dn;
            }
            return node.Text;
        }
    }
}
