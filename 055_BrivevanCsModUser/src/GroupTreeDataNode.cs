/*
 * Tree node for group sections whose identifier serves as a distinguished name, with flags for
 * membership and public visibility. A shared Empty sentinel ends every upward walk: Parent returns
 * it when no GroupTreeDataNode parent exists, and IsEmpty tests reference identity with it.
 * Equality and hashing use only the Dn, so two node instances with the same Dn count as equal.
 * Sorting first separates groups from members, then defers to the base ordering.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;

namespace Brivevan.Cs.Mod.User
{
    #region Nodes

    public class GroupTreeDataNode : DataTreeNode
    {
        /// <summary>
        /// Only this exact instance is empty; a new node built with the same blank values reports
        /// IsEmpty false, because the test is by reference.
        /// </summary>
        internal static readonly GroupTreeDataNode Empty = new GroupTreeDataNode(string.Empty, false, false, string.Empty, false);

        public const string DN_ESCAPE = "DN_ESCAPE";

        public readonly bool IsMember;
        public readonly bool IsPublic;

        public string Dn
        {
            get { return this.Identifier; }
        }
        public override bool IsEmpty
        {
            get { return object.ReferenceEquals(this, Empty); }
        }
        public GroupTreeDataNode Parent
        {
            get { return this.ParentAs<GroupTreeDataNode>(Empty); }
        }
        public GroupTreeDataNode[] Children
        {
            get { return this.ChildrenAs<GroupTreeDataNode>(); }
        }

        public GroupTreeDataNode(string dn, bool ismember, bool ispublic, string label, bool haschildren)
            : base(dn, label, haschildren)
        {
            this.IsMember = ismember;
            this.IsPublic = ispublic;
        }

        public bool HasParent(string dn)
        {
            // The walk starts at this node itself, so a node matches its own Dn; it stops on
            // reaching the Empty sentinel.
            for (GroupTreeDataNode node = this; !node.IsEmpty; node = node.Parent)
            {
                if (node.Dn == dn)
                {
                    return true;
                }
            }
            return false;
        }

        public override int CompareTo(DataTreeNode other)
        {
            if (other is GroupTreeDataNode)
            {
                GroupTreeDataNode my_other = other as GroupTreeDataNode;
                // bool.CompareTo orders false before true, so nodes with IsMember false sort ahead
                // of member nodes; equal flags, or a non-group other, fall through to the base
                // ordering.
                if (!this.IsMember.Equals(my_other.IsMember))
                {
                    return this.IsMember.CompareTo(my_other.IsMember);
                }
            }
            return base.CompareTo(other);
        }

        public override bool Equals(object obj)
        {
            if (obj is GroupTreeDataNode)
            {
                // Equals and GetHashCode share the Dn as key, so equal nodes always hash alike in
                // dictionaries and sets.
                return this.Dn.Equals((obj as GroupTreeDataNode).Dn);
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return this.Dn.GetHashCode();
        }
    }

    #endregion
}
