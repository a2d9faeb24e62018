/*
 * Supplies the tree section for custom users: a single root node whose children are the users,
 * plus a context menu to create, edit, delete, import and export them. Users are read from the
 * importer by LoadUsers into usermap, a cache that is guarded by locking the map itself and is
 * filled once until ClearUsers resets usersloaded. OnExpand, OnClick and SolveFromDn all read
 * through that cache. Create and delete go through the UserProvider gatekeeper methods, which call
 * back CustomUserCreated or CustomUserDeleted, and the node to rebuild is kept in lastCreateNode
 * or lastDeleteNode until then.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User.Properties;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeCustomSectionProvider : DataTreeSectionProvider<User>
    {
        #region properties
        /// <summary>
        /// Source tag passed to Log.LogExceptionLowLevel by the create handler and SetCursor.
        /// </summary>
        private static String logId = "GroupTreeCustomSectionProvider";
        /// <summary>
        /// Dn of the section root; IsRootNode compares a node's Dn with it using case-sensitive
        /// string equality.
        /// </summary>
        public static readonly string DN_ROOT = "CN=CUSTOM";
        /// <summary>
        /// Indices into nodeimages as built in the constructor: 0 is person_active and 1 is
        /// person_inactive.
        /// </summary>
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 1;
        /// <summary>
        /// Cache of users keyed by Dn, and also the object locked by every cache access;
        /// Dictionary.Add throws if the importer returns two users with the same Dn.
        /// </summary>
        private readonly Dictionary<string, User> usermap = new Dictionary<string, User>();

        private IEnvironment environment;
        private IUserImporter userimporter;
        private GroupTreeUserMenuItem usercontexthandler;
        /// <summary>
        /// True once LoadUsers has filled usermap; only ClearUsers sets it back to false.
        /// </summary>
        private bool usersloaded;
        /// <summary>
        /// Set to the root by CreateSectionRoot and replaced by OnClick with the clicked node;
        /// RebuildCustomTree rebuilds from whichever node was stored last.
        /// </summary>
        private DataTreeNode customTreeNode;
        private Image[] nodeimages;
        public override String ProviderId { get { return "provider_custom"; } }
        protected override int SortIndex { get { return 50; } }
        private UserProvider userprovider;

        /// <summary>
        /// Public, writable texts for the menu items and dialogs; each is read when the menu or
        /// dialog is built, so a change applies from the next one on.
        /// </summary>
        public String TextCreateNew = "Create new", TextDelete = "Delete", TextNewUser = "New user", TextExportAll = "Export all users",
                TextImportAdditional = "Import additional users", TextImportReplace = "Import and replace existing users",
                TextDialogDeleteExisting = "This will delete your existing Custom users. It is recommended to create an export fist. Do you want to continue?",
                TextDialogImportUsers = "Import users",  TextDialogWantToDelete = "Are you sure you want to delete user:",
                TextDialogConfirmDelete = "Confirm deletion", 
                TextDialogDeleteFailed = "Failed to remove custom user. Do you want to try again?",
                TextTitleDeleteFailed = "Warning";

        public override Image[] NodeImages { get { return this.nodeimages; } }

        /// <summary>
        /// Raised by the matching root menu items; with no subscriber, clicking the item does
        /// nothing and no rebuild happens.
        /// </summary>
        public event EventHandler ImportAdditionalUsers;
        public event EventHandler ImportReplaceUsers;
        public event EventHandler ExportUsers;
        

        /// <summary>
        /// Tree node identified by its Dn; equality and hash code both use Dn, so two instances for
        /// the same user compare equal.
        /// </summary>
        private class CustomTreeNode : DataTreeNode
        {
            public readonly string Dn;

            public bool IsRootNode { get { return this.Dn.Equals(DN_ROOT); } }

            public CustomTreeNode(string dn, string label, bool haschildren) : base(dn, label, haschildren)
            {
                this.Dn = dn;
                // A selected node shows the active image and an unselected one the inactive image.
                this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
            }

            public override bool Equals(object obj)
            {
                if (obj is CustomTreeNode)
                {
                    return (obj as CustomTreeNode).Dn.Equals(this.Dn);
                }
                else
                {
                    // A non-CustomTreeNode argument falls back to the base comparison.
                    return base.Equals(obj);
                }
            }

            public override int GetHashCode()
            {
                return this.Dn.GetHashCode();
            }
        }

        /// <summary>
        /// Supplies the root label and the flags that decide which context menu items OnContextMenu
        /// offers.
        /// </summary>
        public interface IEnvironment
        {
            bool CanCreateUser { get; }
            bool CanEditUser { get; }
            bool CanDeleteUser { get; }
            string RootText { get; }
        }
        #endregion properties
        #region constructor
        /// <summary>
        /// environment must not be null, because its RootText is read for the base constructor
        /// before the body runs.
        /// </summary>
        public GroupTreeCustomSectionProvider(IDataTree datatree, UserProvider userprovider, IUserImporter userimporter, GroupTreeUserMenuItem usercontexthandler, GroupTreeCustomSectionProvider.IEnvironment environment)
            : base(datatree, environment.RootText)
        {
            this.userimporter = userimporter;
            this.usercontexthandler = usercontexthandler;
            this.environment = environment;
            this.userprovider = userprovider;

            this.nodeimages = new Image[] { Resources.person_active, Resources.person_inactive };
        }
        #endregion constructor
        #region //protected methods
        /// <summary>
        /// The root cannot be dragged; a user node is offered as a copy, carried as a GroupMember
        /// built from its Dn and an empty string.
        /// </summary>
        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            CustomTreeNode customnode = node as CustomTreeNode;

            if (customnode.IsRootNode)
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }
            else
            {
                data = new GroupMember(customnode.Dn,string.Empty);
                allowedeffects = DragDropEffects.Copy;
                return true;
            }
        }

        protected override DataTreeNode CreateSectionRoot()
        {
            this.customTreeNode = new CustomTreeNode(DN_ROOT, environment.RootText, true);
            return this.customTreeNode;
        }

        /// <summary>
        /// Collapsing the root drops the cache, so the next expand reloads all users from the
        /// importer.
        /// </summary>
        protected override void OnCollapse(DataTreeNode node)
        {
            if ((node as CustomTreeNode).IsRootNode)
            {
                // Clear resources to avoid slów expand
                ClearUsers();
            }
        }

        /// <summary>
        /// Holds the lock across loading and enumerating, and copies Values into a list before
        /// iterating; each user becomes a leaf node labelled with DisplayName, in dictionary
        /// enumeration order.
        /// </summary>
        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            List<DataTreeNode> nodelist = new List<DataTreeNode>();

            using (ZyLock.Lock(this.usermap))
            {
                this.LoadUsers();

                foreach (User user in new List<User>(this.usermap.Values))
                {
                    nodelist.Add(new CustomTreeNode(user.Dn, user.DisplayName, false));

                }
            }

            return nodelist.ToArray();
        }

        /// <summary>
        /// For the root it returns all cached users; otherwise it returns the one user whose Dn
        /// matches, or an empty array, never null, when the Dn is not in the cache.
        /// </summary>
        private User[] GetUsers(string dn, bool isRootNode)
        {
            using (ZyLock.Lock(this.usermap))
            {
                this.LoadUsers();

                if (isRootNode)
                {
                    return new List<User>(this.usermap.Values).ToArray();
                }
                else
                {
                    if (this.usermap.TryGetValue(dn, out User user))
                    {
                        return new User[] { user };
                    }
                    else
                    {
                        return new User[0];
                    }
                }
            }
        }
        
        /// <summary>
        /// Call from LayoutControl, Thread safe
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override User[] OnClick(DataTreeNode node)
        {
            // Storing the clicked node makes a later RebuildCustomTree rebuild from this node
            // rather than from the section root.
            this.customTreeNode = node;
            CustomTreeNode customnode = node as CustomTreeNode;
            return GetUsers(customnode.Dn, customnode.IsRootNode);
        }
        

        /// <summary>
        /// Call from LayoutControl Thread safe
        /// </summary>
        /// <param name="dn"></param>
        /// <param name="isRootNode"></param>
        /// <returns></returns>
        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            // Only dn and isRootNode affect the result; the other flags are ignored by this
            // section.
            return GetUsers(dn, isRootNode);
        }

        #endregion //protected methods
        #region //public methods

        /// <summary>
        /// Call from LayoutControl Thread safe
        /// </summary>
        /// <param name="node"></param>
        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            // A node that is not a CustomTreeNode reports isRootNode false and an empty Dn;
            // isMember, isPublic, isLocation and isTreeNode are always false here.
            CustomTreeNode customnode = node as CustomTreeNode;
            if (customnode != null)
            {
                isRootNode = customnode.IsRootNode;
                currentNodeDn = customnode.Dn;
            }
            else
            {
               isRootNode = false;
               currentNodeDn = "";
            }
            
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
        }

        /// <summary>
        /// Does nothing until CreateSectionRoot or OnClick has stored a node.
        /// </summary>
        public void RebuildCustomTree(bool selectNode)
        {
            if (this.customTreeNode != null)
            {
                this.ReBuildTree(this.customTreeNode, selectNode);
            }
        }
        
        /// <summary>
        /// Only a Dn that contains "cn=custom", in any letter case, goes on to the confirmation
        /// dialog; for example "CN=x,CN=CUSTOM" passes and any other Dn is ignored without a
        /// message.
        /// </summary>
        public void DeleteCustomUser(string dn, string displayName)
        {
            if (dn.ToLower().Contains("cn=custom"))
            {
                this.CustomUserDelete(dn, displayName);
            }
        }

        /// <summary>
        /// Clearing the cache first means any user lookup after the rebuild reads fresh data from
        /// the importer.
        /// </summary>
        protected override DataTreeNode ReBuildTree(DataTreeNode node, bool selectNode = true)
        {
            this.ClearUsers();
            return base.ReBuildTree(node, selectNode);
        }

        /// <summary>
        /// The root gets create, export and both import items, all gated by CanCreateUser alone; a
        /// user node gets edit and delete according to CanEditUser and CanDeleteUser, so the result
        /// can be an empty array.
        /// </summary>
        protected override DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            List<DataTreeMenuItem> menulist = new List<DataTreeMenuItem>();

            CustomTreeNode customnode = node as CustomTreeNode;
            if (customnode.IsRootNode)
            {
                if (this.environment.CanCreateUser)
                {
                    DataTreeMenuItem menucreate = new DataTreeMenuItem(node, TextCreateNew);
                    menucreate.ItemClick += this.create_ItemClick;
                    menulist.Add(menucreate);

                    DataTreeMenuItem menuexport = new DataTreeMenuItem(node, TextExportAll);
                    menuexport.ItemClick += this.export_ItemClick;
                    menulist.Add(menuexport);

                    DataTreeMenuItem menuimportadditional = new DataTreeMenuItem(node, TextImportAdditional);
                    menuimportadditional.ItemClick += this.importadditional_ItemClick;
                    menulist.Add(menuimportadditional);

                    DataTreeMenuItem menuimportreplace = new DataTreeMenuItem(node, TextImportReplace);
                    menuimportreplace.ItemClick += this.importreplace_ItemClick;
                    menulist.Add(menuimportreplace);
                }
            }
            else
            {
                if (this.environment.CanEditUser)
                {
                    // The edit item comes from usercontexthandler; this class only adds a handler
                    // that refreshes the tree after it is clicked.
                    var menuedit = this.usercontexthandler.CreateEditUser(node, customnode.Dn);
                    menuedit.ItemClick += this.edit_ItemClick;
                    menulist.Add(menuedit);
                }

                if (this.environment.CanDeleteUser)
                {
                    DataTreeMenuItem menudelete = new DataTreeMenuItem(node, TextDelete);
                    menudelete.ItemClick += this.delete_ItemClick;
                    menulist.Add(menudelete);
                }
            }

            return menulist.ToArray();
        }

        /// <summary>
        /// Subscribers run synchronously, and the node that owns the menu is rebuilt after they
        /// return.
        /// </summary>
        void importadditional_ItemClick(object sender, EventArgs e)
        {
            DataTreeMenuItem menu = sender as DataTreeMenuItem;

            if (menu != null)
            {
                if (this.ImportAdditionalUsers != null)
                {
                    this.ImportAdditionalUsers(this, EventArgs.Empty);
                    this.ReBuildTree(menu.Node, true);
                }
            }
        }

        void importreplace_ItemClick(object sender, EventArgs e)
        {
            DataTreeMenuItem menu = sender as DataTreeMenuItem;

            if (menu != null)
            {
                if (this.ImportReplaceUsers != null)
                {
                    // Replacing asks for confirmation first; answering No leaves both the users
                    // and the tree unchanged.
                    if (MdiMessageBox.Show(TextDialogDeleteExisting, TextDialogImportUsers, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.ImportReplaceUsers(this, EventArgs.Empty);
                        this.ReBuildTree(menu.Node, true);
                    }
                }
            }
        }

        void export_ItemClick(object sender, EventArgs e)
        {
            DataTreeMenuItem menu = sender as DataTreeMenuItem;

            if (menu != null)
            {
                if (this.ExportUsers != null)
                {
                    this.ExportUsers(this, EventArgs.Empty);
                }
            }
        }

        void edit_ItemClick(object sender, EventArgs e)
        {
            DataTreeMenuItem menu = sender as DataTreeMenuItem;

            if (menu != null)
            {
                CustomTreeNode customnode = menu.Node as CustomTreeNode;

                // The root has no parent, so the refresh is skipped for it.
                if (customnode != null && customnode.Parent != null)
                {
                    this.ClearUsers(); // So that the edited user is updated on refresh
                    this.ReBuildTree(customnode, true);
                }
            }
        }

        /// <summary>
        /// Clears the cache and remembers the menu item before asking the provider, so the callback
        /// can rebuild the right node; any exception is logged and not rethrown.
        /// </summary>
        void create_ItemClick(object sender, EventArgs e)
        {
            try
            {
                DataTreeMenuItem menu = sender as DataTreeMenuItem;

                if (menu != null)
                {
                    this.ClearUsers(); // So that the new user is shown when user is created

                    lastCreateNode = menu;
                    this.userprovider.CreateCustomUserGateKeeper(CustomUserCreated);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Error creating new user: ", ex);
            }
        }
        private DataTreeMenuItem lastCreateNode;
        private CustomTreeNode lastDeleteNode;

        /// <summary>
        /// Callback from CreateCustomUserGateKeeper. It acts only when dn is non-empty and a create
        /// is pending, rebuilding the node and then opening the editor for the new Dn; an empty dn
        /// leaves lastCreateNode set.
        /// </summary>
        public void CustomUserCreated(string dn)
        {
            if (!string.IsNullOrEmpty(dn) && lastCreateNode != null)
            {
                // This retrigger will download userdata and edit the user info that is displayed in the usereditor. 
                this.ReBuildTree(lastCreateNode.Node, true);
                this.usercontexthandler.EditUser(dn, TextNewUser);
                this.lastCreateNode = null;
            }
        }

        /// <summary>
        /// Looks up the process main window and sets the cursor only if that handle belongs to a
        /// Windows Forms Form; any exception is logged.
        /// </summary>
        void SetCursor(Cursor cursor)
        {
            try
            {
                IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;

                if (mainWindowHandle != IntPtr.Zero)
                {
                    System.Windows.Forms.Form form = Control.FromHandle(mainWindowHandle) as System.Windows.Forms.Form;

                    if (form != null)
                    {
                        form.Cursor = cursor;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SetCursor error: ", ex); 
            }
        }

        /// <summary>
        /// Passes the node itself so that, after a successful delete, CustomUserDeleted rebuilds
        /// that node's parent.
        /// </summary>
        void delete_ItemClick(object sender, EventArgs e)
        {
            DataTreeMenuItem menu = sender as DataTreeMenuItem;

            if (menu != null)
            {
                CustomTreeNode node = menu.Node as CustomTreeNode;

                if (node != null)
                {
                    this.CustomUserDelete(node.Dn, node.Text, node);
                }
            }
        }

        /// <summary>
        /// Shows "TextDialogWantToDelete displayName" and only on Yes stores cNode, which is null
        /// when called from DeleteCustomUser, then starts the delete with CustomUserDeleted as
        /// callback.
        /// </summary>
        void CustomUserDelete(String dn, String displayName, CustomTreeNode cNode = null)
        {
            if (MdiMessageBox.Show(String.Format("{0} {1}", this.TextDialogWantToDelete, displayName), TextDialogConfirmDelete, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.lastDeleteNode = cNode;
                this.userprovider.DeleteCustomUserGateKeeper(dn, CustomUserDeleted);
            }
        }
        
        /// <summary>
        /// On success it rebuilds the parent of the stored node, or the whole custom tree when none
        /// is stored. On failure or an empty dn it asks whether to retry: Yes calls the gatekeeper
        /// again with this same callback and keeps lastDeleteNode, while No rebuilds the custom
        /// tree.
        /// </summary>
        private void CustomUserDeleted(string dn, bool success)
        {
            if (!string.IsNullOrEmpty(dn) && success)
            {
                if (this.lastDeleteNode != null)
                {
                    this.ReBuildTree(lastDeleteNode.Parent, true);
                }
                else
                {
                    this.RebuildCustomTree(false);
                }

                this.lastDeleteNode = null;
            }
            else
            {
                if (MdiMessageBox.Show(String.Format("{0} {1}", this.TextDialogDeleteFailed, this.TextTitleDeleteFailed), TextDialogConfirmDelete, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.userprovider.DeleteCustomUserGateKeeper(dn, CustomUserDeleted);
                }
                else
                {
                    this.RebuildCustomTree(false);
                }
            }
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            // User nodes and the root are identified by their Dn.
            return (node as CustomTreeNode).Dn;
        }
        #endregion //public methods
        #region Cache
        /// <summary>
        /// Empties the cache and marks it unloaded under the lock; the next LoadUsers call refills
        /// it.
        /// </summary>
        public void ClearUsers()
        {
            using (ZyLock.Lock(this.usermap))
            {
                this.usersloaded = false;
                this.usermap.Clear();
            }
        }

        /// <summary>
        /// usersloaded is set before the map is filled, so if AllVisibleUsers or Add throws, the
        /// partly filled map stays in use until ClearUsers is called.
        /// </summary>
        private void LoadUsers()
        {
            using (ZyLock.Lock(this.usermap))
            {
                if (!this.usersloaded)
                {
                    this.usermap.Clear();
                    this.usersloaded = true;

                    foreach (User user in this.userimporter.AllVisibleUsers())
                    {
                        this.usermap.Add(user.Dn, user);
                    }
                }
            }
        }
        #endregion Cache
    }
}
