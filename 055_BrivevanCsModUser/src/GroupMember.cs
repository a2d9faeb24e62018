/*
 * Links a member Dn to a group Dn. Equality and hashing use only these two values, so DisplayName
 * never affects matching.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.User
{
	public class GroupMember 
	{
		public readonly string GroupDn;
		public readonly string MemberDn;
		public readonly string DisplayName;

		/// <summary>
		/// Public callers get an empty DisplayName; only code in the same assembly can supply one.
		/// </summary>
		public GroupMember(string memberDn, string groupDn) : this(memberDn, groupDn, "") { }

		internal GroupMember(string memberDn, string groupDn, string displayName) : base()
		{
			MemberDn = memberDn;
			GroupDn = groupDn;
			DisplayName = displayName;
		}

		public override int GetHashCode()
		{
			return (GroupDn.GetHashCode().ToString() + " " + MemberDn.GetHashCode().ToString()).GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj is GroupMember)
			{
				var member = obj as GroupMember;
				return (GroupDn.Equals(member.GroupDn) && MemberDn.Equals(member.MemberDn));
			}
			return false;
		}
	}
}
