/*
 * Presents rooms and resources as a three-level tree: a root, location nodes under it, and room
 * nodes under each location. The root is a RoomTreeNode built from a Room with Dn DN_ROOT. It
 * shows an expander only when the cached room count is above zero. Expanding the root lists
 * location names from GetDnOValues, and expanding a location lists its rooms as RoomTreeNodes
 * without children. OnClick and GetNodeInfo derive the same flags from a node, and SolveFromDn
 * passes such flags back into the shared GetUsers. This keeps clicking a node and resolving it
 * later consistent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Objects = Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeRoomsSectionProvider : Objects.DataTreeSectionProvider<User>
    {
        /// <summary>
        /// Marks the root: IsRootNode compares a room's Dn to this value, so any Room carrying this
        /// Dn is treated as the root.
        /// </summary>
        public static readonly string DN_ROOT = "CN=ROOMS";
        /// <summary>
        /// Both indices refer to positions in nodeimages, so they must match the order of the array
        /// built in the constructor.
        /// </summary>
        private static readonly int IMAGE_INDEX_PERSON_ACTIVE = 0;
        private static readonly int IMAGE_INDEX_PERSON_INACTIVE = 1;

        /// <summary>
        /// A value of -1 means not yet fetched. The first CreateSectionRoot call caches the
        /// provider's count, and later calls reuse it without querying again.
        /// </summary>
        private int roomsCount = -1;


        private UserProvider userprovider;
        private GroupTreeUserMenuItem usercontexthandler;

        private Image[] nodeimages;

        public override string ProviderId
        {
            get { return "provider_rooms"; }
        }

        protected override int SortIndex
        {
            get { return 30; }
        }

        public override Image[] NodeImages
        {
            get { return nodeimages; }
        }

        public GroupTreeRoomsSectionProvider(Objects.IDataTree datatree, UserProvider userprovider, GroupTreeUserMenuItem usercontexthandler, string text)
            : base(datatree, text)
        {
            this.userprovider = userprovider;
            this.usercontexthandler = usercontexthandler;

            this.nodeimages = new Image[] { Properties.Resources.person_active, Properties.Resources.person_inactive };
        }

        /// <summary>
        /// Only real room nodes can be dragged. Locations, other node types and the root report
        /// DragDropEffects.None, and a room yields a copy-only clone of its Room.
        /// </summary>
        protected override bool OnDragItem(DataTreeNode node, out object data, out DragDropEffects allowedeffects)
        {
            RoomTreeNode roomtreenode = node as RoomTreeNode;
            if (roomtreenode == null || roomtreenode.IsRootNode)
            {
                data = null;
                allowedeffects = DragDropEffects.None;
                return false;
            }

            data = roomtreenode.Room.Clone();
            allowedeffects = DragDropEffects.Copy;
            // The drag succeeds only if the clone produced an object.
            return data != null;
        }

        protected override DataTreeNode CreateSectionRoot()
        {
            if (roomsCount < 0)
            {
                roomsCount = userprovider.GetRoomsCount();
            }
            // A count of 0 builds a root without an expander, so the locations query in OnExpand
            // is not reached through it.
            bool hasLocations = roomsCount > 0;
            return new RoomTreeNode(new Room(0, DN_ROOT, Desc), hasLocations);

        }

        protected override DataTreeNode[] OnExpand(DataTreeNode node)
        {
            List<DataTreeNode> nodes = new List<DataTreeNode>();

            if (node is RoomLocation)
            {
                // The location's display text is the lookup key for its rooms, so renaming a
                // location node's text changes which rooms are fetched.
                Room[] rooms = new List<Room>(userprovider.GetRooms(node.Text)).ToArray();

                foreach (Room r in rooms)
                {
                    nodes.Add(new RoomTreeNode(r, false));
                }
            }
            
            //Only the root node has children
            else if (node is RoomTreeNode && (node as RoomTreeNode).IsRootNode)
            {
                // Each location value becomes a RoomLocation whose Text is later passed back to
                // GetRooms and GetUsers.
                List<string> locations = new List<string>(userprovider.GetDnOValues(UsrTypeName.enumRoomsAndResources));

                for (int i = 0; i < locations.Count; i++)
                {
                    nodes.Add(new RoomLocation(locations[i]));
                }
            }

            // Non-root room nodes and any other node types fall through both branches and get an
            // empty array.
            return nodes.ToArray();
        }

        private User[] GetUsers(string roomDn, string nodeText, bool isRootNode, bool isTreeNode, bool isLocation)
        {   //Users areshown when you click on a Tree node
            // The isTreeNode flag takes precedence over isLocation. When neither is set, the
            // method returns an empty array.
            if (isTreeNode)
            {
                if (isRootNode)
                {    //if the root node is clicked load all rooms
                    return new List<User>(userprovider.GetUsersNoCustom(UsrTypeName.enumRoomsAndResources)).ToArray();
                }
                else
                {    //if a tree node is clicked load the selected room
                    // A room node resolves to exactly one user, found by the room's dn.
                    return new User[] { userprovider.GetUserFromDn(roomDn) };
                }

            }
            else if (isLocation) {
            //Users are shown when you click on a leaf of the location node
                User[] users = new List<User>(userprovider.GetUsers(nodeText, UsrTypeName.enumRoomsAndResources)).ToArray();

                return users;
            }

            return new User[] { };
        }

        protected override User[] OnClick(DataTreeNode node)
        {            
            // Locations keep dn as "" because only RoomTreeNodes carry a Room. Their lookup uses
            // node.Text instead.
            bool isTreeNode = false;
            bool isRootNode = false;
            bool isLocation = false;
            string dn = "";

            if (node is RoomTreeNode)
            {
                isTreeNode = true;
                RoomTreeNode roomnode = node as RoomTreeNode;

                isRootNode = roomnode.IsRootNode;
                dn = roomnode.Room.Dn;
            }           

            if (node is RoomLocation) {
                isLocation = true;
            }

            return GetUsers(dn, node.Text, isRootNode, isTreeNode, isLocation);
        }
        

        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            return this.GetUsers(dn, nodeText, isRootNode, isTreeNode, isLocation);
        }

        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            // Sets the same flags OnClick computes; isMember and isPublic are always false here.
            // The flags are later fed to SolveFromDn.
            isRootNode = false;
            isMember = false;
            isPublic = false;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";

            if (node is RoomLocation)
            {
                isLocation = true;
            }


            if (node is RoomTreeNode)
            {
                RoomTreeNode treeNode = node as RoomTreeNode;

                isRootNode = treeNode.IsRootNode;
                currentNodeDn = treeNode.Room.Dn;
                isTreeNode = true;
            }
        }

        protected override DataTreeMenuItem[] OnContextMenu(DataTreeNode node)
        {
            RoomTreeNode roomnode = node as RoomTreeNode;
            // Room nodes whose Room reports IsEmptyRoom, and locations, fall back to the base
            // menu.
            if (roomnode != null
                &&  !roomnode.Room.IsEmptyRoom)
            {
                // CreateAddToFavorites also overwrites the node's HasChildren with the handler's
                // favorites setting.
                return new DataTreeMenuItem[] { 
				    usercontexthandler.CreateAddToFavorites(node, roomnode.Room.Dn)
			    };
            }
            else
            {
                return base.OnContextMenu(node);
            }
        }



        protected override String SolveNodeIdentifier(DataTreeNode node)
        {
            // Room nodes are identified by their dn and locations by their text, matching the keys
            // GetUsers uses for each.
            RoomTreeNode roomnode = node as RoomTreeNode;
            if (roomnode != null)
            {
                return roomnode.Room.Dn;
            }

            return node.Text;
        }

        /// <summary>
        /// Wraps a Room so the tree can keep the room itself, and uses the room's Dn and
        /// DisplayName for the underlying node.
        /// </summary>
        private class RoomTreeNode : GroupTreeDataNode
        {
            public readonly Room Room;
            public Boolean IsRootNode
            {
                get
                {
                    return this.Room.Dn.Equals(DN_ROOT);
                }
            }

            public RoomTreeNode(Room room, Boolean haschildren)
                : base(room.Dn, true, true, room.DisplayName, haschildren)
            {

                this.Room = room;

                // The selected image is the active person icon and the unselected image the
                // inactive one.
                this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
            }
        }

        /// <summary>
        /// A location node carries no Room, only its display text, which serves as its lookup key.
        /// </summary>
        private class RoomLocation : DataTreeNode
        {
            public RoomLocation(string text)
                : base("DN_ESCAPE", text, true)
            {

                this.SelectedImageIndex = IMAGE_INDEX_PERSON_ACTIVE;
                this.ImageIndex = IMAGE_INDEX_PERSON_INACTIVE;
            }

        }
    }

}
