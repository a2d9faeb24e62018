/*
 * Organization group keyed by Dn, holding a display Name and, in Membership, the Dn of its parent
 * group. The two-argument constructor generates a random Dn. Equality and hashing use only the Dn,
 * and Equals accepts any IDn with a matching Dn, so a group can equal a different IDn type.
 * Sorting through IComparable uses Name, and every instance takes a sequence number from a static
 * counter.
 */
using System;

namespace Brivevan.Cs.Mod.User
{
    public class OrganizationGroup : IDn, IComparable<OrganizationGroup>
    {
        public readonly string Dn;
        public readonly string Name;
        public readonly string Membership;
        /// <summary>
        /// Each construction takes the current counter value and increments it: the first instance
        /// gets 1, the next 2.
        /// </summary>
        private int organizationgroupinstance = instanceid++;
        public int GroupInstance
        {
            get { return this.organizationgroupinstance; }
        }

        public OrganizationGroup(string name, string membership)
            : this(Guid.NewGuid().ToString("N"), name, membership) { }

        public OrganizationGroup(string dn, string name, string membership)
        {
            this.Dn = dn;
            this.Name = name;
            this.Membership = membership;
        }

        public override bool Equals(object obj)
        {
            if (obj is IDn)
            {
                IDn dn = obj as IDn;
                return this.Dn.Equals(dn.Dn);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Dn.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name;
        }

        int IComparable<OrganizationGroup>.CompareTo(OrganizationGroup other)
        {
            // Orders by Name only, so two different Dns with equal names compare as 0.
            return this.Name.CompareTo(other.Name);
        }

        string IDn.Dn
        {
            get { return this.Dn; }
        }
        static int instanceid = 1;
    }
}
