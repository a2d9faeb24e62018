/*
 * Creates context-menu items for group-tree nodes and turns their clicks into events or group
 * changes. The favorites and edit items wrap a node and dn, and raise AddToFavoritesSelected or
 * EditUserSelected with that dn and the node text. The add-to-group item fills its submenu when it
 * opens, first from the private section provider's root groups and then from child groups as each
 * non-public group opens. Every nested item carries the originally clicked node in its Tag.
 * Clicking a group hands that node to HandleDragDrop and raises NodeChanged. Register must supply
 * the private section provider before the group submenu can list anything. The remaining methods
 * answer permission questions using the user base provider and the config.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeUserMenuItem
    {
        /// <summary>
        /// Source name written with extended-log entries from HandleOnExpand.
        /// </summary>
        private const string logId = "GroupTreeUserMenuItem";

        /// <summary>
        /// Supplies the permission checks used by CanEditUser and CanDeleteCustomUser.
        /// </summary>
        public interface IUserAdminConfig
        {
            bool IsOwnCustomUser(string dn);
            bool CanEdit(string dn);
        }

        public event EventHandler<UserEventArgs> AddToFavoritesSelected;
        public event EventHandler<UserEventArgs> EditUserSelected;
        public event EventHandler<DataTreeNodeEventArgs> NodeChanged;
        public event EventHandler CustomUserCreated;

        public IUserAdminConfig Config { get { return config;  } }

        private IUserAdminConfig config;

        private UserBaseProvider userbaseprovider;
        private GroupTreePrivateSectionProvider privatesectionprovider;

        private string text_addtofavorites;
        private string text_edit_user;
        private string text_add_to_group;

        /// <summary>
        /// Each Create method copies its matching flag onto the passed node's HasChildren, so
        /// creating a menu item also changes the node.
        /// </summary>
        private bool hasFavoritesChildren;
        private bool hasEditUserChildren;
        private bool hasAddToGroupChildren;

        public GroupTreeUserMenuItem(UserBaseProvider userbaseprovider, IUserAdminConfig config, string text_addtofavorites, string text_edit_user, string text_add_to_group, bool hasFavoritesChildren, bool hasEditUserChildren, bool hasAddToGroupChildren)
        {
            this.config = config;
            
            this.userbaseprovider = userbaseprovider;

            this.text_addtofavorites = text_addtofavorites;
            this.text_edit_user = text_edit_user;
            this.text_add_to_group = text_add_to_group;

            this.hasFavoritesChildren = hasFavoritesChildren;
            this.hasEditUserChildren = hasEditUserChildren;
            this.hasAddToGroupChildren = hasAddToGroupChildren;
        }

        /// <summary>
        /// Supplies the provider used to list and modify groups. Until this is called, the
        /// add-to-group submenu opens empty.
        /// </summary>
        public void Register(GroupTreePrivateSectionProvider privatesectionprovider)
        {
            this.privatesectionprovider = privatesectionprovider;
        }


        public DataTreeMenuItem CreateAddToFavorites(DataTreeNode node, string user_dn)
        {
            node.HasChildren = hasFavoritesChildren;

            return new ContextMenuItem(node, user_dn, text_addtofavorites, this.AddToFavories);
        }

        public DataTreeMenuItem CreateEditUser(DataTreeNode node, string user_dn)
        {
            node.HasChildren = hasEditUserChildren;

            return new ContextMenuItem(node, user_dn, text_edit_user, this.EditUser);
        }

        public DataTreeMenuItem CreateAddToPrivateGroup(DataTreeNode node, string user_dn)
        {
            node.HasChildren = hasAddToGroupChildren;

            // The top item itself does nothing when clicked; its content comes from the
            // ContextMenuOpening handler.
            ContextMenuItem rootItem = new ContextMenuItem(node, user_dn, text_add_to_group, Empty);
            rootItem.ContextMenuOpening += new EventHandler<DataToolStripMenuItemEventArgs>(item_ContextMenuOpening_Groups_Root);

            return rootItem;
        }


        private void item_ContextMenuOpening_Groups_Root(object sender, DataToolStripMenuItemEventArgs e)
        {
            if (privatesectionprovider == null)
                return;

            // The right-clicked node is passed as the tag, so every nested group item knows which
            // node is being added.
            DataTreeNode[] nodes = privatesectionprovider.RootGroups();
            HandleOnExpand(e.Node, nodes, e);
        }

        //Child Groups
        private void item_ContextMenuOpening_Group_Expand(object sender, DataToolStripMenuItemEventArgs e)
        {
            // Reuses the sender's Tag, the original node, so the member to add travels unchanged
            // through any depth of nested groups.
            DataTreeNode tag;
            if (GetTag<DataTreeNode>(sender, out tag))
            {
                DataTreeNode[] nodes = privatesectionprovider.ChildGroups(e.Node);
                HandleOnExpand(tag, nodes, e);
            }
        }

        /// <summary>
        /// Returns false when the sender is not a ContextMenuItem, has no Tag, or its Tag is not a
        /// TTag.
        /// </summary>
        private bool GetTag<TTag>(object sender, out TTag tag) where TTag : class
        {
            tag = null;

            ContextMenuItem cmi = sender as ContextMenuItem;
            if (cmi != null && cmi.Tag != null)
            {
                tag = cmi.Tag as TTag;
            }

            return tag != null;
        }

        /// <summary>
        /// Adds one item per group node and skips nodes that are not GroupTreeDataNodes or are
        /// members, so only groups are offered as targets.
        /// </summary>
        private void HandleOnExpand(DataTreeNode tag, DataTreeNode[] nodes, DataToolStripMenuItemEventArgs e)
        {
            foreach (DataTreeNode n in nodes)
            {
                if (Log.EnableExtendedLog)
                    Log.LogOkLowLevel(logId, string.Format("HandleOnExpand. Text = {0}, HasChildren = {1} ", n.Text, n.HasChildren));

                if (n is GroupTreeDataNode)
                {
                    GroupTreeDataNode node = n as GroupTreeDataNode;

                    if (node.IsMember)
                        continue;

                    ContextMenuItem cmi = new ContextMenuItem(node, node.Dn, node.Text, item_ContextMenuOpening_Group_Add);
                    cmi.Tag = tag;

                    // Only non-public groups can be opened to show subgroups. Public groups appear
                    // disabled, and their click handler also returns before any change.
                    if (!node.IsPublic)
                    {
                        cmi.ContextMenuOpening += new EventHandler<DataToolStripMenuItemEventArgs>(item_ContextMenuOpening_Group_Expand);
                    }
                    else
                    {//public group - content -> disabled, no sub items
                        cmi.Enabled = false;
                    }

                    // CreateToolStripItem applies the Enabled value set above, so it must be set
                    // before this call.
                    e.Item.DropDownItems.Add(cmi.CreateToolStripItem());
                }
            }
        }
        /// <summary>
        /// The sender's node is the target group and its Tag is the node being added. A member node
        /// is added as a GroupMember, and a group node is added as a Group unless the target's
        /// HasParent reports the member's dn.
        /// </summary>
        private void item_ContextMenuOpening_Group_Add(object sender, EventArgs e)
        {
            ContextMenuItem cmi_group = sender as ContextMenuItem;
            GroupTreeDataNode node_group = cmi_group.Node as GroupTreeDataNode;
            GroupTreeDataNode node_member;
            if (cmi_group != null && node_group != null && GetTag<GroupTreeDataNode>(sender, out node_member))
            {
                if (node_group.IsPublic)
                    return;

                Group to = new Group(node_group.Dn, string.Empty, "somenonemptystring");
                if (node_member.IsMember)
                {
                    GroupMember from = new GroupMember(node_member.Dn, string.Empty);
                    privatesectionprovider.HandleDragDrop(from, to);
                }
                else
                {
                    if (!node_group.HasParent(node_member.Dn))
                    {
                        // The third argument is empty exactly when the group being added is
                        // public.
                        Group from = new Group(node_member.Dn, string.Empty, node_member.IsPublic ? string.Empty : "somenonemptystring");
                        privatesectionprovider.HandleDragDrop(from, to);
                    }
                }

                // NodeChanged is raised even when the group branch skipped the add because
                // HasParent matched.
                OnNodeChanged(new DataTreeNodeEventArgs(node_member));

                cmi_group.CloseContextMenu();
            }
        }


        /// <summary>
        /// An unknown dn (empty user base) and the NA and Custom sync names give false, and any
        /// other sync name gives true.
        /// </summary>
        public bool IsAdUser(string user_dn)
        {
            UserBase ub = userbaseprovider.GetUserBaseFromDn(user_dn);

            if (ub.IsEmpty)
                return false;

            switch (ub.SyncName)
            {
                case InnerTypes.SyncName.NA:
                case InnerTypes.SyncName.Custom:
                    return false;
                default:
                    return true;
            };
        }

        public bool IsOwnDn(string user_dn)
        {
            UserBase ub = userbaseprovider.GetUserBaseFromDn(user_dn);

            // An empty user base never counts as the own user, even if OwnUser itself is empty.
            return (!ub.IsEmpty && userbaseprovider.OwnUser.Equals(ub));
        }

        /// <summary>
        /// Your own entry is always editable. Users from other sync sources need config.CanEdit.
        /// For other users, owning the custom user is also enough, so IsOwnCustomUser only matters
        /// in that last branch.
        /// </summary>
        public bool CanEditUser(string user_dn)
        {
            if (IsOwnDn(user_dn))
                return true;

            if (IsAdUser(user_dn))
            {
                return config.CanEdit(user_dn);
            }
            else
            {
                return (config.IsOwnCustomUser(user_dn) ||  config.CanEdit(user_dn));
            }
        }

        public bool CanDeleteCustomUser(string user_dn)
        {
            // The dn check is a case-insensitive substring test, so "CN=Custom,..." and
            // "ou=x,cn=custom" both pass. Deletion then needs ownership or edit rights as well.
            return user_dn.ToLower().Contains("cn=custom") && (config.IsOwnCustomUser(user_dn) || config.CanEdit(user_dn));
        }

        //AddToFavorites handler

        public class UserEventArgs : EventArgs
        {
            public readonly string Dn;
            public readonly string Name;

            public UserEventArgs(string dn, string name)
            {
                Dn = dn;
                Name = name;
            }
        }

        private class ContextMenuItem : DataTreeMenuItem
        {
            public readonly string Dn;
            /// <summary>
            /// Read only when the tool strip item is created; changing it afterwards does not
            /// affect items already built.
            /// </summary>
            public bool Enabled = true;

            public ContextMenuItem(DataTreeNode node, string dn, string text, EventHandler eventhandler)
                : base(node, text)
            {
                this.Dn = dn;
                // Every ContextMenuItem forwards ItemClick to the handler given here, so a no-op
                // handler such as Empty must be passed when a click should do nothing.
                this.ItemClick += eventhandler.Invoke;
            }

            public override ToolStripItem CreateToolStripItem()
            {
                ToolStripItem toolstripitem = base.CreateToolStripItem();
                toolstripitem.Enabled = Enabled;
                return toolstripitem;
            }
        }

        private void AddToFavories(object sender, System.EventArgs e)
        {
            // Sends the item's stored dn and its node's text; nothing is raised without
            // subscribers.
            ContextMenuItem i = sender as ContextMenuItem;
            if (i != null && AddToFavoritesSelected != null)
            {
                AddToFavoritesSelected(this, new UserEventArgs(i.Dn, i.Node.Text));
            }
        }

        private void EditUser(object sender, System.EventArgs e)
        {
            ContextMenuItem i = sender as ContextMenuItem;
            if (i != null && EditUserSelected != null)
            {
                EditUserSelected(this, new UserEventArgs(i.Dn, i.Node.Text));
            }
        }
        /// <summary>
        /// Raises EditUserSelected directly from a dn and text, without a menu item.
        /// </summary>
        public void EditUser(string dn, string nodeText)
        {
            if (EditUserSelected != null)
            {
                EditUserSelected(this, new UserEventArgs(dn, nodeText));
            }
        }

        public void OnCustomUserCreated()
        {
            if (CustomUserCreated != null)
            {
                CustomUserCreated(this, EventArgs.Empty);
            }
        }

        private void OnNodeChanged(DataTreeNodeEventArgs e)
        {
            if (NodeChanged != null)
            {
                NodeChanged(this, e);
            }
        }

        private void Empty(object sender, System.EventArgs e) { }
    }
}
