/*
 * Supplies the tree section for resources: a root whose children are location nodes, each of which
 * expands into its resources. Whether the root is expandable depends on a resource count fetched
 * once from the UserProvider. Expanding the root lists the names from GetDnOValues, and expanding
 * a location lists the resources for that name as leaf ResourceTreeNodes. OnClick and SolveFromDn
 * both resolve users through GetUsers, using flags worked out from the node type.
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
    public class GroupTreeResourcesSectionProvider : DataTreeSectionProvider<User>
    {
        #region properties
        public static readonly string DN_ROOT = "CN=RESOURCES";
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 1;
        private UserProvider userprovider;
        private GroupTreeUserMenuItem usercontexthandler;
        private Image[] nodeimages;
        public override String ProviderId { get { return "provider_resources"; } }
        protected override int SortIndex { get { return 40; } }
        public override Image[] NodeImages { get { return this.nodeimages; } }
        /// <summary>
        /// -1 means not yet queried; CreateSectionRoot fetches the count once and reuses it, so
        /// later changes in the count do not change the root's expand marker.
        /// </summary>
        private int resourcesCount = -1;
        /// <summary>
        /// The root is also a ResourceTreeNode, told apart only by its Resource's Dn being DN_ROOT.
        /// </summary>
        private class ResourceTreeNode : GroupTreeDataNode
        {
            public readonly Resource Resource;

            public bool IsRootNode { get { return this.Resource.Dn.Equals(DN_ROOT); } }

            public ResourceTreeNode(Resource room, bool haschildren)
                : base(room.Dn, true, true, room.DisplayName, haschildren)
            {
                this.Resource = room;
                this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
            }
        }

        /// <summary>
        /// Every location node shares the identifier "DN_ESCAPE", so its Text, the location name,
        /// is what OnExpand, GetUsers and SolveNodeIdentifier use to tell locations apart.
        /// </summary>
        private class ResourceLocation : DataTreeNode
        {
            public ResourceLocation(string text) : base("DN_ESCAPE", text, true)
            {
                this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
            } 
        }
        #endregion properties
        #region constructor
        public GroupTreeResourcesSectionProvider(IDataTree datatree, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;
            this.nodeimages = new Image[] { Resources.person_active, Resources.person_inactive };
        }
        #endregion constructor
        #region //protected methods
        /// <summary>
        /// Location nodes and the root are not draggable; a resource node drags a clone of its
        /// Resource and reports failure when Clone returns null.
        /// </summary>
        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            ResourceTreeNode resourcenode = node as ResourceTreeNode;

            if (resourcenode == null || resourcenode.IsRootNode)
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }
            else
            {
                data = resourcenode.Resource.Clone();
                allowedeffects = DragDropEffects.Copy;
                return data != null;
            }
        }

        /// <summary>
        /// For example, a count of 0 gives a root without an expand marker, and any positive count
        /// gives one that can expand; the root's Resource is built with id 0, DN_ROOT and Desc.
        /// </summary>
        protected override DataTreeNode CreateSectionRoot()
        {

            if (this.resourcesCount < 0)
                this.resourcesCount = this.userprovider.GetResourcesCount();
            
            bool hasnodes;
            if (this.resourcesCount > 0)
                hasnodes = true;
            else
                hasnodes = false;

            return new ResourceTreeNode(new Resource(0, DN_ROOT, this.Desc), hasnodes);
        }
        
        /// <summary>
        /// Node types other than a location or the root expand to an empty array.
        /// </summary>
        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            List<DataTreeNode> nodelist = new List<DataTreeNode>();

            if (node is ResourceLocation)
            {
                foreach (Resource resource in this.userprovider.GetResources(node.Text))
                {
                    nodelist.Add(new ResourceTreeNode(resource, false));
                }                
            }
            else if (node is ResourceTreeNode && (node as ResourceTreeNode).IsRootNode)
            {
                List<string> locations = new List<string>(this.userprovider.GetDnOValues(UsrTypeName.W));
                for(int i = 0; i < locations.Count; i++)
                {
                    nodelist.Add(new ResourceLocation(locations[i]));                    
                }
            }

            return nodelist.ToArray();
        }

        /// <summary>
        /// Tree nodes are checked first: the root returns the GetUsersNoCustom result for
        /// UsrTypeName.W and a leaf returns the single user GetUserFromDn gives for its Dn. A
        /// location returns the users for its name, and anything else an empty array.
        /// </summary>
        private User[] GetUsers(string dn, string nodeText, bool isRootNode, bool isTreeNode, bool isLocation)
        {
            if (isTreeNode)
            {
                if (isRootNode)
                {
                    return new List<User>(this.userprovider.GetUsersNoCustom(UsrTypeName.W)).ToArray();
                }
                else
                {
                    return new User[] { this.userprovider.GetUserFromDn(dn) };
                }
            }
            else if (isLocation)
            {
                return new List<User>(this.userprovider.GetUsers(nodeText,UsrTypeName.W)).ToArray();
            }
            else
            {
                return new User[0];
            }
        }
        
        /// <summary>
        /// Thread safe
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override User[] OnClick(DataTreeNode node)
        {
            // A location node keeps an empty dn; only its Text is used to find its users.
            string dn = "";
            string nodeText = node.Text;
            bool isRootNode = false;
            bool isTreeNode = node is ResourceTreeNode;
            bool isLocation = node is ResourceLocation;

            if (isTreeNode)
            {
                ResourceTreeNode resnode = node as ResourceTreeNode;
                isRootNode = resnode.IsRootNode;
                dn = resnode.Resource.Dn;
            }

            return GetUsers(dn, nodeText, isRootNode, isTreeNode, isLocation);
        }

        /// <summary>
        /// Thread safe
        /// </summary>
        /// <param name="dn"></param>
        /// <param name="isRootNode"></param>
        /// <returns></returns>
        protected override User[] SolveFromDn(String dn, String nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            return GetUsers(dn, nodeText, isRootNode, isTreeNode, isLocation);
        }
        #endregion //protected methods
        #region //public methods

        /// <summary>
        ///  Thread safe
        /// </summary>
        /// <param name="node"></param>
        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            // Everything starts false or empty; isMember and isPublic are never set, and a node of
            // neither type keeps all the defaults.
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";

            if (node is ResourceLocation)
            {
                isLocation = true;
            }
            
            if (node is ResourceTreeNode)
            {
                ResourceTreeNode resnode = node as ResourceTreeNode;
                isRootNode = resnode.IsRootNode;
                currentNodeDn = resnode.Resource.Dn;
                isTreeNode = true;
            }
        }

        protected override DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            ResourceTreeNode resnode = node as ResourceTreeNode;

            // Only resource nodes whose Resource is not flagged IsEmptyResource get the
            // add-to-favorites item; every other node uses the base menu.
            if (resnode != null && !resnode.Resource.IsEmptyResource)
            {
                return new DataTreeMenuItem[] { this.usercontexthandler.CreateAddToFavorites(node, resnode.Resource.Dn) };
            }
            else
                return base.OnContextMenu(node);
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            if (node is ResourceTreeNode)
            {
                return (node as ResourceTreeNode).Resource.Dn;
            }
            else
            {
                // Locations are identified by name because their shared "DN_ESCAPE" Dn would make
                // them all equal.
                return node.Text;
            }
        }

        #endregion //public methods
    }
}
