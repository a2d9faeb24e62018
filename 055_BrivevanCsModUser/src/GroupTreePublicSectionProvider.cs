/*
 * Supplies the public-groups section of a data tree of users: a root node, one node per public
 * group under it, and one node per group member under each group. Each PublicTreeNode is
 * identified by its distinguished name, with DN_ROOT marking the root, and its IsMember flag
 * separates member leaves from groups. Expansion asks the group provider for groups and members
 * when a node is opened. Clicks and DN lookups both go through GetUsers, which asks the user
 * provider for the users behind a node. The drag and context-menu handlers use the same root,
 * group and member split to decide what to offer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms.DataTree;

using System.Linq;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreePublicSectionProvider : DataTreeSectionProvider<User>
    {
        GroupProvider groupprovider;
        UserProvider userprovider;

        GroupTreeUserMenuItem usercontexthandler;

        /// <summary>
        /// Sentinel DN for the section root, which is not a real group, so the handlers compare
        /// against it to treat the root specially.
        /// </summary>
        public static readonly string DN_ROOT = "CN=PUBLIC";

        /// <summary>
        /// These are indexes into nodeimages, so the constructor's array must list the four images
        /// in this same order.
        /// </summary>
        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_INACTIVE = 1;
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 2;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 3;

        private string ROOT_LABEL = "AD groups";

        Image[] nodeimages;

        public override Image[] NodeImages
        {
            get { return nodeimages; }
        }

        public override string ProviderId => "provider_public";

        protected override int SortIndex => 10;

        public GroupTreePublicSectionProvider(IDataTree datatree, GroupProvider groupprovider, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.groupprovider = groupprovider;
            this.userprovider = userprovider;

            this.usercontexthandler = usercontexthandler;

            // ROOT_LABEL is replaced by the base class's Desc here, so its initial value is
            // overwritten before CreateSectionRoot can use it.
            ROOT_LABEL = Desc;

            // Cache nodeimages list
            this.nodeimages = new Image[] {
                Properties.Resources.group_public_active,
                Properties.Resources.group_public_inactive,
                Properties.Resources.person_active,
                Properties.Resources.person_inactive
            };
        }

        private class PublicTreeNode : GroupTreeDataNode
        {
            public bool IsRootNode
            {
                // String.Equals is ordinal, so a DN that differs from DN_ROOT only in letter case
                // does not count as the root.
                get { return this.Dn.Equals(GroupTreePublicSectionProvider.DN_ROOT); }
            }

            public PublicTreeNode(string dn, bool ismember, string label, bool haschildren)
                : base(dn, ismember, true, label, haschildren)
            {
                // The root and group nodes get group icons and member nodes get person icons; the
                // selected image is the active variant.
                if (!IsMember)
                {
                    this.SelectedImageIndex = GroupTreePublicSectionProvider.IMAGE_INDEX_PUBLIC_GROUP_ACTIVE;
                    this.ImageIndex = GroupTreePublicSectionProvider.IMAGE_INDEX_PUBLIC_GROUP_INACTIVE;
                }
                else
                {
                    this.SelectedImageIndex = GroupTreePublicSectionProvider.IMAGE_INDEX_PERSON_ACTIVE;
                    this.ImageIndex = GroupTreePublicSectionProvider.IMAGE_INDEX_PERSON_INACTIVE;
                }
            }
        }

        protected override bool OnAfterLabelEdit(DataTreeNode node, string newlabel)
        {
            // not implemented
            return false;
        }

        protected override DataTreeNode CreateSectionRoot()
        {
            // The root shows an expand marker only when at least one public group exists.
            bool hasPublic = groupprovider.PublicGroupsCount() > 0;
            return new PublicTreeNode(DN_ROOT, false, ROOT_LABEL, hasPublic);
        }

        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            PublicTreeNode treenode = node as PublicTreeNode;

            List<DataTreeNode> childnodes = new List<DataTreeNode>();

            // There are three levels: the root lists public groups, a group lists its members, and
            // a member node falls through both branches and yields an empty array.
            if (treenode.Dn == DN_ROOT)
            {
                List<Group> publicgroups = groupprovider.PublicGroups();
                // This is one batch lookup, keyed by group DN, of which groups have members,
                // instead of one query per group.
                Dictionary<string,bool> haschildrenlookup = groupprovider.GroupsHasMembers(publicgroups);

                foreach (Group group in publicgroups)
                {
                    bool haschildren = true;
                    // A group missing from the lookup is shown without children, so it cannot be
                    // expanded.
                    if (!haschildrenlookup.TryGetValue(group.Dn, out haschildren))
                    {
                        haschildren = false;
                    }
                    childnodes.Add(new PublicTreeNode(group.Dn, false, group.Name, haschildren));
                }
            }
            else
            {
                if (!treenode.IsMember)
                {
                    List<GroupMember> members = new List<GroupMember>(groupprovider.GroupMembers(treenode.Dn));
                    foreach (GroupMember member in members)
                    {
                        // Member nodes are always created as leaves.
                        childnodes.Add(new PublicTreeNode(member.MemberDn, true, member.DisplayName, false));
                    }
                }
            }

            return childnodes.ToArray();
        }

        private User[] GetUsers(string dn, bool isRootNode, bool isMember)
        {
            List<User> users = new List<User>();

            // The root returns the users of all public groups together, a group returns its own
            // users, and a member returns only that user.
            if (isRootNode)
            {
                users.AddRange(userprovider.GetUsersFromPublicGroups());
            }
            else
            {
                if (!isMember)
                {
                    users.AddRange(userprovider.GetUsersFromPublicGroupDns(new string[] { dn }));
                }
                else
                {
                    users.Add(userprovider.GetUserFromDn(dn));
                }
            }

            return users.ToArray();
        }

        protected override User[] OnClick(DataTreeNode node)
        {
            PublicTreeNode publicnode = node as PublicTreeNode;

            bool isRootNode = false;
            if (publicnode != null)
            {
                isRootNode = publicnode.Dn == DN_ROOT;
            }

            return GetUsers(publicnode.Dn, isRootNode, publicnode.IsMember);
        }

        /// <summary>
        /// Only isRootNode and isMember are used, so a DN resolves the same way a click on its node
        /// would.
        /// </summary>
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            return GetUsers(dn, isRootNode, isMember);
        }

        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";

            // Only the root, member and DN outputs come from a PublicTreeNode. isPublic,
            // isLocation and isTreeNode stay false, and any other node type yields all false and
            // an empty DN.
            PublicTreeNode publicnode = node as PublicTreeNode;

            if (publicnode != null)
            {
                isRootNode = publicnode.Dn == DN_ROOT;
                isMember = publicnode.IsMember;
                currentNodeDn = publicnode.Dn;
            }
        }

        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            PublicTreeNode publicnode = node as PublicTreeNode;

            // The root cannot be dragged.
            if (publicnode.IsRootNode)
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }

            // A member drag carries a GroupMember with the DN and an empty display name. A group
            // drag carries the group fetched from the provider, and if that lookup returns null
            // the false result cancels the drag.
            if (publicnode.IsMember)
            {
                data = new GroupMember(publicnode.Dn, string.Empty);
            }
            else
            {
                data = groupprovider.PublicGroup(publicnode.Dn);
            }

            allowedeffects = DragDropEffects.Copy;
            return (data != null);
        }

        protected override DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            PublicTreeNode publicnode = node as PublicTreeNode;

            List<DataTreeMenuItem> menuitems = new List<DataTreeMenuItem>();

            // Member nodes offer adding to favorites and, when the handler allows it, editing.
            // Every non-root node, group or member, can be added to a private group, so the root
            // gets an empty menu.
            if (publicnode.IsMember)
            {
                menuitems.Add(usercontexthandler.CreateAddToFavorites(node, publicnode.Dn));

                if (usercontexthandler.CanEditUser(publicnode.Dn))
                {
                    menuitems.Add(usercontexthandler.CreateEditUser(node, publicnode.Dn));
                }
            }

            if (!publicnode.IsRootNode)
            {
                menuitems.Add(usercontexthandler.CreateAddToPrivateGroup(node, publicnode.Dn));
            }

            return menuitems.ToArray();
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            // The DN serves as the node identifier, which keeps root, groups and members distinct.
            return (node as PublicTreeNode).Dn;
        }
    }
}
