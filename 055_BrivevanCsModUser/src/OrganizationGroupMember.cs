/*
 * Link between a member Dn and a group Dn, carrying a display name. The public constructor leaves
 * the name empty, while the internal one sets it. Equality and hashing use only the two Dns,
 * ignoring DisplayName.
 */
using System;

namespace Brivevan.Cs.Mod.User
{
    public class OrganizationGroupMember
    {
        public readonly string GroupDn;
        public readonly string MemberDn;
        public readonly string DisplayName;

        public OrganizationGroupMember(string memberDn, string groupDn)
            : this(memberDn, groupDn, "") { }

        internal OrganizationGroupMember(string memberDn, string groupDn, string displayName)
        {
            this.MemberDn = memberDn;
            this.GroupDn = groupDn;
            this.DisplayName = displayName;
        }

        public override int GetHashCode()
        {
            // Combines both hash codes as text, e.g. 12 and 34 become "12 34" before hashing,
            // matching Equals on both Dns.
            return (this.GroupDn.GetHashCode().ToString() + " " + this.MemberDn.GetHashCode().ToString()).GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is OrganizationGroupMember)
            {
                OrganizationGroupMember o = obj as OrganizationGroupMember;
                return (this.GroupDn.Equals(o.GroupDn) && this.MemberDn.Equals(o.MemberDn));
            }
            return false;
        }
    }
}
