/*
 * Builds a single tree section with no children whose root returns one merged user list when
 * clicked or resolved from a dn. GetUsers gathers users from the user provider (only those with
 * queues when queues is set), the own user, and the data of every provider in base.AllProviders.
 * It then sorts them by Id and drops neighbouring duplicates. GetNodeInfo describes the root as a
 * public root node with an empty dn, and SolveNodeIdentifier always returns "root".
 */
using System;
using System.Collections.Generic;

using Objects = Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;

namespace Brivevan.Cs.Mod.User
{
    public class GroupTreeAllSectionProvider : Objects.DataTreeSectionProvider<User>
    {
        private UserProvider userprovider;
        private User ownuser;
        /// <summary>
        /// Chooses the source list: true makes GetUsers call GetUsersWithQueues, false calls
        /// GetUsers.
        /// </summary>
        private bool queues;

        public override string ProviderId
        {
            get { return "provider_all"; }
        }

        protected override int SortIndex
        {
            get { return 0; }
        }


        public GroupTreeAllSectionProvider(Objects.IDataTree datatree, UserProvider userprovider, User ownuser, string text, bool queues)
            : base(datatree, text)
        {
            this.userprovider = userprovider;
            this.ownuser = ownuser;
            this.queues = queues;
        }

        protected override DataTreeNode CreateSectionRoot()
        {
            return new DataTreeNode("DN_ESCAPE", Desc, false);
        }

        protected override Objects.DataTreeNode[] OnExpand(Objects.DataTreeNode node)
        {
            // The section is one flat node, so expanding it always yields an empty array.
            return new Objects.DataTreeNode[0];
        }

        private User[] GetUsers()
        {
            List<User> users;

            if (!queues)
            {
                users = new List<User>(userprovider.GetUsers());
            }
            else
            {
                users = new List<User>(userprovider.GetUsersWithQueues());
            }

            // The own user is always added; if a provider already returned it, the duplicate pass
            // below removes the extra copy.
            users.Add(ownuser);

            // Each registered section provider contributes all of its data, so this list overlaps
            // heavily with the provider's users before the duplicate pass.
            foreach (var provider in base.AllProviders)
            {
                users.AddRange(provider.AllData);
            }

            users.Sort(delegate(User u1, User u2) { return u1.Id.CompareTo(u2.Id); });
            // Equals is only compared between neighbours in Id order. Removing at i and then
            // decrementing i rechecks the same index, so Ids 3,3,3,5 collapse to 3,5 in a single
            // pass.
            for (int i = 1; i < users.Count; i++)
            {
                if (users[i].Equals(users[i - 1]))
                {
                    users.RemoveAt(i--);
                }
            }

            return users.ToArray();
        }

        protected override User[] OnClick(DataTreeNode node)
        {
            return this.GetUsers();
        }

        protected override User[] SolveFromDn(string dn, string nodeText, bool isRootNode, bool isMember, bool isPublic, bool isLocation, bool isTreeNode)
        {
            // The dn and flags are ignored because the section has only one node, whose result is
            // always the full merged list.
            return this.GetUsers();
        }

        protected override void GetNodeInfo(DataTreeNode node, out bool isRootNode, out bool isMember, out bool isPublic, out bool isLocation, out bool isTreeNode, out string currentNodeDn)
        {
            isRootNode = true;
            isMember = false;
            isPublic = true;
            isLocation = false;
            isTreeNode = false;
            currentNodeDn = "";
        }

        protected override string SolveNodeIdentifier(DataTreeNode node)
        {
            return "root";
        }
    }
}
