/*
 * Supplies the private-groups section of a user data tree. It builds a section root, expands group
 * nodes into their child groups and members, and turns a clicked node into the users it stands
 * for. Context menu actions create, rename and remove groups and members, then rebuild the
 * affected subtree. Drag and drop copies private groups with their members and subgroups, links
 * public groups as locations, or adds users as members of the private group under the drop point.
 * Reads go through the group and user providers and writes through the group handler, with DN_ROOT
 * turned into an empty parent DN before writes.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Nodes are PrivateDataTreeNode instances made in CreateSectionRoot and OnExpand, and every
    /// override below casts to that type; OnClick and SolveFromDn resolve nodes into User arrays.
    /// </summary>
    public class GroupTreePrivateSectionProvider : DataTreeSectionProvider<User>
    {
        /// <summary>
        /// DN of the synthetic section root. TransformParentDN and GetUsers replace it with an
        /// empty string, the same parent DN that OnActionGroupCreate passes when it creates a
        /// top-level group.
        /// </summary>
        public static readonly string DN_ROOT = "CN=PRIVATE";

        /// <summary>
        /// Indices into nodeimages: the ACTIVE value becomes SelectedImageIndex and the INACTIVE
        /// value becomes ImageIndex, so they must match the array order built in the constructor.
        /// </summary>
        private static readonly int IMAGE_INDEX_PRIVATE_GROUP_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PRIVATE_GROUP_INACTIVE = 1;

        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_ACTIVE = 2;
        private static readonly int IMAGE_INDEX_PUBLIC_GROUP_INACTIVE = 3;

        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 4;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 5;

        /// <summary>
        /// Read side for group structure (root groups, child groups, members, locations); all
        /// changes go through grouphandler instead.
        /// </summary>
        private GroupProvider groupprovider;
        private GroupHandler grouphandler;

        private UserProvider userprovider;

        /// <summary>
        /// Builds the favorites and edit-user menu items shown for member nodes.
        /// </summary>
        private GroupTreeUserMenuItem usercontexthandler;

        private Image[] nodeimages;
        public override Image[] NodeImages
        {
            get { return nodeimages; }
        }

        /// <summary>
        /// Default label, overwritten in the constructor with the base class Desc.
        /// </summary>
        private string ROOT_LABEL = "Private groups";

        /// <summary>
        /// Raised by OnActionGroupCreate only when the handler returned a non-empty DN for the new
        /// group.
        /// </summary>
        public event EventHandler<GroupEventArgs> PrivateGroupCreated;

        /// <summary>
        /// Public fields, so callers can replace these texts before menus are built or warnings
        /// shown.
        /// </summary>
        public string TextGroupCreate = "Create new group";
        public string TextGroupRemove = "Remove group";
        public string TextGroupRename = "Rename group";
        public string TextMemberRemove = "Remove member";

        public string TextGroupNewname = "New group";

        public string TextCannotAddGroupAlreadyContained = "This group cannot be added. It is already contained in the target group";
        public string TextWarning = "Warning";

        private string text_remove = "Remove {0} from {1}";

        public GroupTreePrivateSectionProvider(IDataTree datatree, GroupProvider groupprovider, GroupHandler grouphandler, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.groupprovider = groupprovider;
            this.grouphandler = grouphandler;
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;
            // Root label comes from Desc, set up by the base constructor, replacing the default
            // above.
            ROOT_LABEL = Desc;
            // Order must match the IMAGE_INDEX constants: private group 0/1, public group 2/3,
            // person 4/5.
            nodeimages = new Image[]
            {
                Properties.Resources.group_private_active,
                Properties.Resources.group_private_inactive,
                Properties.Resources.group_public_active,
                Properties.Resources.group_public_inactive,
                Properties.Resources.person_active,
                Properties.Resources.person_inactive,
            };
        }

        protected override int SortIndex { get { return 20; } }
        public override string ProviderId { get { return "provider_private"; } }

        /// <summary>
        /// A node's kind is decided by IsMember, then IsPublic: member, public group or private
        /// group. The root is a private group whose DN equals DN_ROOT.
        /// </summary>
        internal class PrivateDataTreeNode : GroupTreeDataNode
        {
            /// <summary>
            /// Shared sentinel with empty DN and label; IsEmpty compares by reference, and Parent
            /// returns it as the fallback.
            /// </summary>
            public static readonly PrivateDataTreeNode Empty = new PrivateDataTreeNode(string.Empty, false, false, string.Empty, false);

            public bool IsRootNode { get { return this.Dn.Equals(DN_ROOT); } }

            public override bool IsEmpty { get { return this == Empty; } }

            public PrivateDataTreeNode(string dn, bool ismember, bool ispublic, string label, bool haschildren)
                : base(dn, ismember, ispublic, label, haschildren)
            {
                // Member check comes first, so member nodes always get person images even though
                // OnExpand creates them with IsPublic true.
                if (IsMember)
                {
                    this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                    this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
                }
                else
                {
                    if (IsPublic)
                    {
                        this.SelectedImageIndex = IMAGE_INDEX_PUBLIC_GROUP_ACTIVE;
                        this.ImageIndex = IMAGE_INDEX_PUBLIC_GROUP_INACTIVE;
                    }
                    else
                    {
                        this.SelectedImageIndex = IMAGE_INDEX_PRIVATE_GROUP_ACTIVE;
                        this.ImageIndex = IMAGE_INDEX_PRIVATE_GROUP_INACTIVE;
                    }
                }
            }

            /// <summary>
            /// Among private nodes, false sorts before true, so groups precede members; equal kinds
            /// or other node types fall back to the base comparison.
            /// </summary>
            public override int CompareTo(DataTreeNode other)
            {
                if (other is PrivateDataTreeNode)
                {
                    PrivateDataTreeNode privateother = other as PrivateDataTreeNode;
                    if (!IsMember.Equals(privateother.IsMember))
                    {
                        return IsMember.CompareTo(privateother.IsMember);
                    }
                }
                return base.CompareTo(other);
            }

            /// <summary>
            /// Passes Empty as the fallback, so callers such as OnContextMenu can read
            /// parent.IsPublic without a null check.
            /// </summary>
            public PrivateDataTreeNode Parent { get { return ParentAs<PrivateDataTreeNode>(Empty); } }
            public PrivateDataTreeNode[] Children { get { return ChildrenAs<PrivateDataTreeNode>(); } }
        }

        private class ContextMenuItem : DataTreeMenuItem
        {
            public ContextMenuItem(DataTreeNode node, string text, EventHandler eventhandler)
                : base(node, text)
            {
                // The action handlers cast sender back to ContextMenuItem to reach Node, so
                // ItemClick must be raised with this item as sender.
                ItemClick += new EventHandler(eventhandler.Invoke);
            }
        }

        public class GroupEventArgs : EventArgs
        {
            public readonly string Dn;
            public readonly string Name;
            public GroupEventArgs(string dn, string name)
            {
                Dn = dn;
                Name = name;
            }
        }

        /// <summary>
        /// The root gets an expand marker only when the provider reports at least one private root
        /// group.
        /// </summary>
        protected override DataTreeNode CreateSectionRoot()
        {
            bool haschildren = groupprovider.PrivateRootGroupsCount() > 0;
            return new PrivateDataTreeNode(DN_ROOT, false, false, ROOT_LABEL, haschildren);
        }

        /// <summary>
        /// Root and member labels can't be renamed. A label of only spaces, e.g. "   ", trims to
        /// empty and is rejected too. Otherwise the handler's result decides whether the new label
        /// is kept.
        /// </summary>
        protected override bool OnAfterLabelEdit(DataTreeNode node, string newlabel)
        {
            PrivateDataTreeNode data = node as PrivateDataTreeNode;
            if (data.IsRootNode || data.IsMember || string.IsNullOrEmpty(newlabel))
            {
                return false;
            }
            string name = newlabel.Trim();
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            return grouphandler.RenameGroup(data.Dn, name);
        }

        /// <summary>
        /// Expands a fresh root that isn't attached to the tree, so the result is a new query
        /// rather than the displayed nodes.
        /// </summary>
        internal DataTreeNode[] RootGroups()
        {
            // create a temp root
            DataTreeNode root = CreateSectionRoot();
            return OnExpand(root);
        }

        internal DataTreeNode[] ChildGroups(DataTreeNode node)
        {
            return OnExpand(node);
        }

        /// <summary>
        /// The root expands into private root groups, and a group expands into its child groups
        /// followed by its members. A member node yields an empty array. Whether a group node shows
        /// an expand marker comes from one batched GroupsHasMembers lookup keyed by DN.
        /// </summary>
        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            PrivateDataTreeNode data = node as PrivateDataTreeNode;
            List<DataTreeNode> list = new List<DataTreeNode>();
            if (data.Dn == DN_ROOT)
            {
                // Gruppen der Root Ebene
                List<Group> tmprootgroups = new List<Group>(groupprovider.PrivateRootGroups());
                Dictionary<string, bool> tmpgroupshasmembers = groupprovider.GroupsHasMembers(tmprootgroups);
                foreach (Group tmpgroup in tmprootgroups)
                {
                    bool tmphaschildren = true;
                    // A group DN missing from the dictionary gets haschildren false, so it is
                    // shown without an expand marker.
                    if (!tmpgroupshasmembers.TryGetValue(tmpgroup.Dn, out tmphaschildren))
                    {
                        tmphaschildren = false;
                    }
                    list.Add(new PrivateDataTreeNode(tmpgroup.Dn, false, tmpgroup.IsPublic, tmpgroup.Name, tmphaschildren));
                }
            }
            else if (!data.IsMember)
            {
                List<Group> tmpgroups = new List<Group>(groupprovider.ChildGroups(data.Dn));
                Dictionary<string, bool> tmpgroupshasmembers = groupprovider.GroupsHasMembers(tmpgroups);
                foreach (Group tmpgroup in tmpgroups)
                {
                    bool tmphaschildren = true;
                    if (!tmpgroupshasmembers.TryGetValue(tmpgroup.Dn, out tmphaschildren))
                    {
                        tmphaschildren = false;
                    }
                    list.Add(new PrivateDataTreeNode(tmpgroup.Dn, false, tmpgroup.IsPublic, tmpgroup.Name, tmphaschildren));
                }
                foreach (GroupMember member in groupprovider.GroupMembers(data.Dn))
                {
                    // Members are created public and childless: IsPublic keeps create and rename
                    // out of their context menu and makes OnDragOver refuse them as targets.
                    list.Add(new PrivateDataTreeNode(member.MemberDn, true, true, member.DisplayName, false));
                }
            }
            // Sorted with Comparer, e.g. [member "Anna", public "Zeta", private "Beta"] becomes
            // Beta, Zeta, Anna.
            list.Sort(Comparer);
            return list.ToArray();
        }

        /// <summary>
        /// Orders by three keys: groups before members, then private before public (false before
        /// true), then by node text.
        /// </summary>
        private int Comparer(DataTreeNode node1, DataTreeNode node2)
        {
            PrivateDataTreeNode data1 = node1 as PrivateDataTreeNode;
            PrivateDataTreeNode data2 = node2 as PrivateDataTreeNode;
            if (!data1.IsMember.Equals(data2.IsMember))
            {
                // Zuerst Gruppen anzeigen
                return data1.IsMember.CompareTo(data2.IsMember);
            }
            if (!data1.IsPublic.Equals(data2.IsPublic))
            {
                // Zuerst private Gruppen anzeigen
                return data1.IsPublic.CompareTo(data2.IsPublic);
            }
            return node1.Text.CompareTo(node2.Text);
        }

        /// <summary>
        /// A member resolves to its single user. A public group resolves through the user provider,
        /// and any other group, including the root, resolves to the users of that private group
        /// collected recursively. The root DN is passed as empty.
        /// </summary>
        private User[] GetUsers(string dn, bool isMember, bool isPublic)
        {
            List<User> list = new List<User>();
            if (isMember)
            {
                list.Add(userprovider.GetUserFromDn(dn));
            }
            else
            {
                string tmpdn = dn;
                if (tmpdn == DN_ROOT)
                {
                    tmpdn = string.Empty;
                }
                if (isPublic)
                {
                    list.AddRange(userprovider.GetUsersFromPublicGroupDns(new string[] { tmpdn }));
                }
                else
                {
                    list.AddRange(groupprovider.PrivateGroupUsersRecursive(tmpdn));
                }
            }
            return list.ToArray();
        }

        protected override User[] OnClick(DataTreeNode node)
        {
            PrivateDataTreeNode data = node as PrivateDataTreeNode;
            return GetUsers(data.Dn, data.IsMember, data.IsPublic);
        }

        /// <summary>
        /// Only dn, isMember and isPublic matter here; the other flags are ignored.
        /// </summary>
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            return GetUsers(dn, isMember, isPublic);
        }

        /// <summary>
        /// Non-private nodes keep the defaults (all false, empty DN); isLocation and isTreeNode are
        /// never set true by this section.
        /// </summary>
        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";
            PrivateDataTreeNode data = node as PrivateDataTreeNode;
            if (data != null)
            {
                isRootNode = data.Dn == DN_ROOT;
                isMember = data.IsMember;
                isPublic = data.IsPublic;
                currentNodeDn = data.Dn;
            }
        }

        /// <summary>
        /// Members get favorites and, if allowed, edit items. Because members are public, they get
        /// no create or rename item. The root gets create only. A private group gets create and
        /// rename, and any non-root node whose parent isn't public gets a remove item labelled for
        /// member or group.
        /// </summary>
        protected override DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            List<DataTreeMenuItem> list = new List<DataTreeMenuItem>();
            PrivateDataTreeNode data = node as PrivateDataTreeNode;
            if (data.IsMember)
            {
                list.Add(usercontexthandler.CreateAddToFavorites(node, data.Dn));
                if (usercontexthandler.CanEditUser(data.Dn))
                {
                    list.Add(usercontexthandler.CreateEditUser(node, data.Dn));
                }
            }
            if (!data.IsPublic)
            {
                list.Add(new ContextMenuItem(node, TextGroupCreate, OnActionGroupCreate));
            }
            if (!data.IsRootNode)
            {
                if (!data.IsPublic)
                {
                    list.Add(new ContextMenuItem(node, TextGroupRename, OnActionGroupRename));
                }
                PrivateDataTreeNode parent = data.Parent;
                // Empty has IsPublic false, so a node without a private parent also passes this
                // check; OnActionGroupRemove returns early when the parent is null or public.
                if (!parent.IsPublic)
                {
                    string text_remove_formated = text_remove;
                    if (!parent.IsEmpty)
                    {
                        text_remove_formated = Format(text_remove_formated, data.Text, parent.Text);
                    }
                    if (data.IsMember)
                    {
                        list.Add(new ContextMenuItem(node, TextMemberRemove, OnActionGroupRemove));
                    }
                    else
                    {
                        list.Add(new ContextMenuItem(node, TextGroupRemove, OnActionGroupRemove));
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns s unchanged as soon as one placeholder {0}..{n-1} is missing; e.g. "Remove {0}
        /// from {1}" with two args is formatted, while "Remove {0}" with two args comes back as is.
        /// </summary>
        private string Format(string s, params object[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (!s.Contains("{" + i + "}"))
                {
                    return s;
                }
            }
            return string.Format(s, args);
        }

        /// <summary>
        /// The payload types built here are the ones OnDragOver and OnDrapDrop test for: a
        /// GroupMember with an empty display name for members, or the Group object fetched from the
        /// provider. A null group from the provider cancels the drag by returning false.
        /// </summary>
        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            // DragDrop zu Root nicht erlaubt
            PrivateDataTreeNode tmpnode = node as PrivateDataTreeNode;
            if (tmpnode.IsRootNode)
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }
            if (tmpnode.IsMember)
            {
                data = new GroupMember(tmpnode.Dn, string.Empty);
            }
            else
            {
                if (tmpnode.IsPublic)
                {
                    data = groupprovider.PublicGroup(tmpnode.Dn);
                }
                else
                {
                    data = groupprovider.PrivateGroup(tmpnode.Dn);
                }
            }
            allowedeffects = DragDropEffects.Copy;
            return (data != null);
        }

        /// <summary>
        /// Only private group nodes accept drops. A dropped Group is refused when tmpnode.HasParent
        /// reports the dropped group's DN, which keeps a group from being placed below itself.
        /// Members, drag data objects and user bases are accepted as copies.
        /// </summary>
        protected override DragDropEffects OnDragOver(System.Windows.Forms.IDataObject data, DataTreeNode node)
        {
            // DragDrop zu Root nicht erlaubt
            PrivateDataTreeNode tmpnode = node as PrivateDataTreeNode;
            if (tmpnode.IsRootNode)
            {
                return DragDropEffects.None;
            }
            // DragDrop zu einem Member nicht erlaubt
            if (tmpnode.IsMember)
            {
                return DragDropEffects.None;
            }

            // DragDrop zu einer PublicGroup nicht erlaubt
            if (tmpnode.IsPublic)
            {
                return DragDropEffects.None;
            }

            if (data.GetDataPresent(typeof(Group)))
            {
                // zyklische Gruppen sind nicht erlaubt
                Group droppedgroup = (Group)data.GetData(typeof(Group));
                if (!tmpnode.HasParent(droppedgroup.Dn))
                {
                    return DragDropEffects.Copy;
                }
            }
            else if (data.GetDataPresent(typeof(GroupMember)) || data.GetDataPresent(typeof(Brivevan.Cs.Lib.Windows.Forms.DragDataObject)) || data.GetDataPresent(typeof(UserBase)))
            {
                return DragDropEffects.Copy;
            }
            return DragDropEffects.None;
        }

        private bool CopyGroup(Group from, string parentDn)
        {
            return CopyGroup(from, parentDn, 0);
        }

        /// <summary>
        /// Creates a same-named group under parentDn, adds every member of the source to it, then
        /// recurses into the source's child groups with the new DN as their parent. Copying stops
        /// for a group whose DN equals the target parent, and once depth reaches 10: the top copy
        /// runs at depth 0, so groups more than ten levels below it are not copied.
        /// </summary>
        private bool CopyGroup(Group from, string parentDn, int depth)
        {
            if (from.Dn == parentDn)
            {
                // cycle
                return false;
            }
            if (depth >= 10)
            {
                // max depth
                return false;
            }
            depth++;
            string newdn = grouphandler.CreateNewGroup(from.Name, parentDn);

            List<GroupMember> grpmems = new List<GroupMember>(groupprovider.GroupMembers(from.Dn));
            foreach (GroupMember mem in grpmems)
            {
                grouphandler.AddMember(newdn, mem.MemberDn);
            }

            List<Group> childgroups = new List<Group>(groupprovider.ChildGroups(from.Dn));
            foreach (Group fromchild in childgroups)
            {
                CopyGroup(fromchild, newdn, depth);
            }
            return true;
        }

        /// <summary>
        /// A public group is linked as a location under parent unless it is already a direct child,
        /// in which case a warning is shown. A private group is deep-copied instead.
        /// </summary>
        internal bool HandleDragDrop(Group source, Group parent)
        {
            if (source.IsPublic)
            {
                if (IsAllreadyIn(parent, source))
                {
                    MdiMessageBox.Show(TextCannotAddGroupAlreadyContained, TextWarning);
                    return false;
                }
                grouphandler.AddLocation(source.Dn, GroupType.Public, parent.Dn);
            }
            else
            {
                CopyGroup(source, parent.Dn);
            }
            return true;
        }

        /// <summary>
        /// Adds the member only when no existing member of parent has the same MemberDn; a
        /// duplicate returns false without writing.
        /// </summary>
        internal bool HandleDragDrop(GroupMember source, Group parent)
        {
            List<GroupMember> grpmems = new List<GroupMember>(groupprovider.GroupMembers(parent.Dn));
            foreach (GroupMember mem in grpmems)
            {
                if (mem.MemberDn.Equals(source.MemberDn))
                {
                    // User is allready in group
                    return false;
                }
            }
            grouphandler.AddMember(parent.Dn, source.MemberDn);
            return true;
        }

        /// <summary>
        /// Tries the payload as a User list first, then as a UserBase list. DNs that are already
        /// members are removed before adding: dropping A, B and C onto a group holding B adds A and
        /// C, and dropping only existing members returns false.
        /// </summary>
        internal bool HandleDragDrop(Brivevan.Cs.Lib.Windows.Forms.DragDataObject droppedobject, Group parent)
        {
            List<string> dnlist = new List<string>();

            List<User> droppedUsers;
            List<UserBase> droppedUserBases;

            if (droppedobject.ConvertList<object, User>(out droppedUsers))
            {
                foreach (User user in droppedUsers)
                {
                    dnlist.Add(user.Dn);
                }
            }
            else if (droppedobject.ConvertList<object, UserBase>(out droppedUserBases))
            {
                foreach (UserBase user in droppedUserBases)
                {
                    dnlist.Add(user.Dn);
                }
            }
            else
            {
                return false;
            }
            GroupMember[] members = new List<GroupMember>(groupprovider.GroupMembers(parent.Dn)).ToArray();
            foreach (GroupMember member in members)
            {
                dnlist.Remove(member.MemberDn);
            }
            if (dnlist.Count == 0)
            {
                return false;
            }
            foreach (string dn in dnlist)
            {
                grouphandler.AddMember(parent.Dn, dn);
            }

            return true;
        }

        /// <summary>
        /// Same duplicate check as the GroupMember overload, using the user's Dn.
        /// </summary>
        internal bool HandleDragDrop(UserBase source, Group parent)
        {
            foreach(GroupMember mem in groupprovider.GroupMembers(parent.Dn)) {
                if (mem.MemberDn.Equals(source.Dn))
                {
                    // User is allready in group
                    return false;
                }
            }
            grouphandler.AddMember(parent.Dn, source.Dn);
            return true;
        }

        /// <summary>
        /// The target is looked up as a private group by node DN; when the provider returns null
        /// nothing is dropped. Payload types are tested in a fixed order, and the first one present
        /// decides the handler.
        /// </summary>
        protected override bool OnDrapDrop(System.Windows.Forms.IDataObject data, DataTreeNode node)
        {
            PrivateDataTreeNode tmpnode = node as PrivateDataTreeNode;
            Group tmpparent = groupprovider.PrivateGroup(tmpnode.Dn);
            if (tmpparent == null)
            {
                return false;
            }
            if (data.GetDataPresent(typeof(Group)))
            {
                Group source = (Group)data.GetData(typeof(Group));
                return HandleDragDrop(source, tmpparent);
            }
            else if (data.GetDataPresent(typeof(GroupMember)))
            {
                GroupMember source = (GroupMember)data.GetData(typeof(GroupMember));
                return HandleDragDrop(source, tmpparent);
            }
            else if (data.GetDataPresent(typeof(Brivevan.Cs.Lib.Windows.Forms.DragDataObject)))
            {
                Brivevan.Cs.Lib.Windows.Forms.DragDataObject droppedobject = data.GetData(typeof(Brivevan.Cs.Lib.Windows.Forms.DragDataObject)) as Brivevan.Cs.Lib.Windows.Forms.DragDataObject;
                return HandleDragDrop(droppedobject, tmpparent);
            }
            else if (data.GetDataPresent(typeof(UserBase)))
            {
                UserBase source = data.GetData(typeof(UserBase)) as UserBase;
                return HandleDragDrop(source, tmpparent);
            }
            return false;
        }

        /// <summary>
        /// Checks direct children of parent only, matching by DN.
        /// </summary>
        private bool IsAllreadyIn(Group parent, Group group)
        {
            List<Group> children = new List<Group>(groupprovider.ChildGroups(parent.Dn));
            foreach (Group child in children)
            {
                if (child.Dn.Equals(group.Dn))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks upward breadth-first from parent through ParentGroups and returns true once a
        /// group with toAdd's DN is reached.
        /// </summary>
        private bool IsCyclic(Group parent, Group toAdd)
        {
            Queue<Group> tmpqueue = new Queue<Group>();
            tmpqueue.Enqueue(parent);
            while (tmpqueue.Count > 0)
            {
                Group tmp = tmpqueue.Dequeue();
                if (tmp.Dn.Equals(toAdd.Dn))
                {
                    return true;
                }
                List<Group> parents = new List<Group>(groupprovider.ParentGroups(tmp.Dn));
                foreach (Group tmpparent in parents)
                {
                    tmpqueue.Enqueue(tmpparent);
                }
            }
            return false;
        }

        /// <summary>
        /// Only starts label editing; the rename itself happens in OnAfterLabelEdit once the edit
        /// ends.
        /// </summary>
        private void OnActionGroupRename(object sender, EventArgs e)
        {
            ContextMenuItem item = sender as ContextMenuItem;
            BeginEditLabel(item.Node);
        }

        /// <summary>
        /// The root creates a top-level group with an empty parent DN, and a private group creates
        /// a child under its own DN. For other nodes dn stays empty and nothing happens. After the
        /// event is raised, the subtree is rebuilt first, because the new node only exists in the
        /// tree afterwards. It is then found by DN and put into label edit so the default name can
        /// be replaced.
        /// </summary>
        private void OnActionGroupCreate(object sender, EventArgs e)
        {
            ContextMenuItem item = sender as ContextMenuItem;
            PrivateDataTreeNode data = item.Node as PrivateDataTreeNode;
            string dn = string.Empty;
            string Name = TextGroupNewname;
            if (data.IsRootNode)
            {
                dn = grouphandler.CreateNewGroup(Name, string.Empty);
            }
            else if (!data.IsPublic && !data.IsMember)
            {
                // Unterverzeichnis anlegen
                dn = grouphandler.CreateNewGroup(Name, TransformParentDN(data.Dn));
            }
            if (!string.IsNullOrEmpty(dn))
            {
                if (PrivateGroupCreated != null)
                {
                    PrivateGroupCreated(this, new GroupEventArgs(dn, Name));
                }
            }
            // Nach dem Anlegen immer in den LabelEditModus wechseln.
            if (dn != string.Empty)
            {
                // The Tree must be rebuilded first
                DataTreeNode tmp = ReBuildTree(data, true);
                DataTreeNode newnode;
                if (FindInTree(tmp
                    , (DataTreeNode node) => { return ((node as PrivateDataTreeNode).Dn.Equals(dn)); }
                    , out newnode))
                {
                    BeginEditLabel(newnode);
                }
            }
        }

        /// <summary>
        /// A member is removed from its parent group. For a group, its location under the parent is
        /// removed (root parent mapped to empty DN). A private group left with no locations is
        /// deleted entirely, while a public group is only unlinked. The parent subtree is rebuilt
        /// in both cases.
        /// </summary>
        private void OnActionGroupRemove(object sender, EventArgs e)
        {
            ContextMenuItem item = sender as ContextMenuItem;
            PrivateDataTreeNode node = item.Node as PrivateDataTreeNode;
            PrivateDataTreeNode parent = item.Node.Parent as PrivateDataTreeNode;
            if (parent == null || parent.IsPublic)
            {
                return;
            }
            if (node.IsMember)
            {
                // Member entfernen
                grouphandler.RemoveMember(parent.Dn, node.Dn);
            }
            else
            {
                GroupType type = node.IsPublic ? GroupType.Public : GroupType.Private;
                // Entfernen der Zuweisung
                grouphandler.RemoveLocation(node.Dn, type, TransformParentDN(parent.Dn));
                // Gruppe entfernen, wenn keine Zuweisung mehr besteht
                if (!GroupType.Public.Equals(type) && !groupprovider.HasLocations(node.Dn))
                {
                    grouphandler.RemoveGroup(node.Dn);
                }
            }
            // Tree neuaufbauen und Unterelemente entfernen
            ReBuildTree(parent, true);
        }

        /// <summary>
        /// Maps the synthetic root DN to the empty parent DN the handler calls use; any other DN
        /// passes through unchanged.
        /// </summary>
        private string TransformParentDN(string dn)
        {
            if (dn.Equals(DN_ROOT))
            {
                return string.Empty;
            }
            return dn;
        }

        /// <summary>
        /// Nodes are identified by DN, so two nodes for the same group or member in different
        /// places share an identifier.
        /// </summary>
        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            return (node as PrivateDataTreeNode).Dn;
        }
    }
}
