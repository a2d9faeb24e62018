/*
 * Shows organization groups as a nested tree and turns node clicks into User arrays. The
 * constructor loads every group once into organizationmemberships; each OnExpand filters that
 * list, placing groups with no Membership under the root and groups whose Membership equals a
 * node's Dn under that node. Member users come from a fresh provider call on each expansion and
 * are added as leaf nodes after the subgroups. OnClick and SolveFromDn both go through GetUsers,
 * which picks the root, group or single-member query from the Dn and IsMember. Label edits return
 * false for every node.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Mod.User.Properties;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeOrganizationGroupProvider : DataTreeSectionProvider<User>
    {
        /// <summary>
        /// Dn of the synthetic root; OnExpand, GetUsers and GetNodeInfo compare node Dns against
        /// it.
        /// </summary>
        public static readonly string DN_ROOT = "CN=OrganizationGroup";

        #region Imagery Indices

        /// <summary>
        /// Indices into nodeimages: group images at 0 and 1, person images at 2 and 3, matching the
        /// constructor's array order.
        /// </summary>
        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_INACTIVE = 1;

        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 2;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 3;

        #endregion

        public override Image[] NodeImages
        {
            get { return this.nodeimages; }
        }
        public override string ProviderId
        {
            get { return "provider_organizationgroup"; }
        }
        protected override int SortIndex
        {
            get { return 60; }
        }

        /// <summary>
        /// Returns the same list instance OnExpand filters, so a caller's changes to it change what
        /// later expansions show.
        /// </summary>
        public List<OrganizationGroup> OrganizationMemberships
        {
            get { return this.organizationmemberships; }
        }

        /// <summary>
        /// Placeholder only; the constructor replaces it with base.Desc.
        /// </summary>
        private string ROOT_LABEL = "Organization groups";
        private OrganizationGroupProvider organizationprovider;
        private UserProvider userprovider;
        private GroupTreeUserMenuItem usercontexthandler;
        private Image[] nodeimages;

        private List<OrganizationGroup> organizationmemberships;

        public GroupTreeOrganizationGroupProvider(IDataTree datatree, OrganizationGroupProvider organizationprovider, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.organizationprovider = organizationprovider;
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;
            
            this.ROOT_LABEL = base.Desc;

            this.nodeimages = new Image[]
            {
                Resources.group_public_active,
                Resources.group_public_inactive,
                Resources.person_active,
                Resources.person_inactive
            };

            // Loaded once here; groups added later on the provider side do not appear until a new
            // section provider is built.
            this.organizationmemberships = organizationprovider.FindOrganizationGroupMemberships();
        }
        
        protected override bool OnAfterLabelEdit(DataTreeNode node, string newlabel)
        {
            return false;
        }

        protected override DataTreeNode CreateSectionRoot()
        {
            // Root expandability comes from a fresh PublicGroupsCount call on each root creation,
            // not from the loaded list.
            bool haschildren = (this.organizationprovider.PublicGroupsCount() > 0);
            return new OrganizationGroupTreeNode(DN_ROOT, false, this.ROOT_LABEL, haschildren);
        }
        private Dictionary<OrganizationGroup, List<OrganizationGroup>> children = new Dictionary<OrganizationGroup, List<OrganizationGroup>>();
        
        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            Log.LogOkLowLevel("OrganizationDebug", "OnExpand start " + DateTime.Now.ToString());
            // Every node passed in must be an OrganizationGroupTreeNode, since onode.Dn is read
            // without a null check.
            OrganizationGroupTreeNode onode = node as OrganizationGroupTreeNode;
            List<DataTreeNode> nodes = new List<DataTreeNode>();
            if (onode.Dn == DN_ROOT)
            {
                Log.LogOkLowLevel("OrganizationDebug", "OnExpand Root " + DateTime.Now.ToString());
                // Top-level groups are those with a null Membership.
                List<OrganizationGroup> nomemberships = this.organizationmemberships.FindAll(
                o =>
                {
                    return (o.Membership == null);
                });
                // One batched query for all listed groups, keyed by Dn.
                Dictionary<string, bool> dHasMembers = this.organizationprovider.OrganizationGroupsHasMembers(nomemberships);
                foreach(OrganizationGroup o in nomemberships)
                {
                    bool hasMembers = true;
                    // A group missing from the dictionary is shown as not expandable; e.g. if no
                    // entry exists for Dn "X", X gets haschildren false.
                    if (!dHasMembers.TryGetValue(o.Dn, out hasMembers))
                    {
                        hasMembers = false;
                    }
                    nodes.Add(new OrganizationGroupTreeNode(o.Dn, false, o.Name, hasMembers));
                }
            }
            else if (!onode.IsMember)
            {
                // Only nested groups enter the batched has-members query; the loop then keeps
                // those whose Membership string equals this node's Dn.
                List<OrganizationGroup> membershipsExcure = this.organizationmemberships.FindAll(
                o =>
                {
                    return (o.Membership != null);
                });
                Dictionary<string, bool> dHasMembers = this.organizationprovider.OrganizationGroupsHasMembers(membershipsExcure);
                foreach (OrganizationGroup o in membershipsExcure)
                {
                    if (o.Membership == onode.Dn)
                    {
                        bool hasMembers = true;
                        if(!dHasMembers.TryGetValue(o.Dn, out hasMembers))
                        {
                            hasMembers = false;
                        }
                        nodes.Add(new OrganizationGroupTreeNode(o.Dn, false, o.Name, hasMembers));
                    }
                }
                // All group-member links are fetched on every expansion and filtered by GroupDn
                // here; each match becomes a member leaf labeled with its DisplayName.
                foreach (OrganizationGroupMember m in this.organizationprovider.OrganizationGroupMemberUsers())
                {
                    if (m.GroupDn == onode.Dn)
                    {
                        nodes.Add(new OrganizationGroupTreeNode(m.MemberDn, true, m.DisplayName, false));
                    }
                }
            }
            Log.LogOkLowLevel("OrganizationDebug", "OnExpand return " + DateTime.Now.ToString());
            return nodes.ToArray();
        }

        /// <summary>
        /// The root yields all organization-group users, a group yields the users under its Dn, and
        /// a member yields the one user with that Dn.
        /// </summary>
        private User[] GetUsers(string dn, bool isMember)
        {
            Log.LogOkLowLevel("OrganizationDebug", "GetUsers start " + DateTime.Now.Millisecond.ToString());
            List<User> users = new List<User>();
            if (dn == DN_ROOT)
            {
                users.AddRange(this.userprovider.GetUsersFromOrganizationGroup());
            }
            else if (!isMember)
            {
                users.AddRange(this.userprovider.GetUsersFromOrganizationGroupDn(dn));
            }
            else
            {
                users.Add(this.userprovider.GetUserFromDn(dn));
            }
            Log.LogOkLowLevel("OrganizationDebug", "GetUsers end " + DateTime.Now.Millisecond.ToString());
            return users.ToArray();
        }

        protected override User[] OnClick(DataTreeNode node)
        {
            // Assumes an OrganizationGroupTreeNode; any other node makes onode null and fails on
            // access.
            OrganizationGroupTreeNode onode = node as OrganizationGroupTreeNode;
            return this.GetUsers(onode.Dn, onode.IsMember);
        }
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            // Only dn and isMember matter; the other flags from GetNodeInfo are ignored.
            return this.GetUsers(dn, isMember);
        }

        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";
            OrganizationGroupTreeNode onode = node as OrganizationGroupTreeNode;
            if (onode != null)
            {
                // Only isRootNode, isMember and the Dn are set; isPublic, isLocation and
                // isTreeNode stay false for every node.
                isRootNode = (onode.Dn == DN_ROOT);
                isMember = onode.IsMember;
                currentNodeDn = onode.Dn;
            }
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            OrganizationGroupTreeNode onode = node as OrganizationGroupTreeNode;
            // Assumes every node in this section is an OrganizationGroupTreeNode; another type
            // makes onode null.
            return onode.Dn;
        }

        /// <summary>
        /// Always public; group nodes (IsMember false) use the group images and member nodes the
        /// person images.
        /// </summary>
        private class OrganizationGroupTreeNode : GroupTreeDataNode
        {
            public bool IsRootNode
            {
                get { return this.Dn.Equals(DN_ROOT); }
            }
            public OrganizationGroupTreeNode(string dn, bool ismember, string label, bool haschildren)
                : base(dn, ismember, true, label, haschildren)
            {
                if (!this.IsMember)
                {
                    this.SelectedImageIndex = GroupTreeOrganizationGroupProvider.IMAGE_INDEX_PUBLIC_GROUP_ACTIVE;
                    this.ImageIndex = GroupTreeOrganizationGroupProvider.IMAGE_INDEX_PUBLIC_GROUP_INACTIVE;
                }
                else
                {
                    this.SelectedImageIndex = GroupTreeOrganizationGroupProvider.IMAGE_INDEX_PERSON_ACTIVE;
                    this.ImageIndex = GroupTreeOrganizationGroupProvider.IMAGE_INDEX_PERSON_INACTIVE;
                }
            }
        }
    }
}
