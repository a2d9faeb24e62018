/*
 * Represents a named group identified by its Dn. Equality and hashing use only the Dn, so a group
 * equals any IDn with the same Dn, while sorting uses Name. A null or empty Owner makes the group
 * public.
 */
using System;

namespace Brivevan.Cs.Mod.User
{
	public class Group : IDn, IComparable<Group>
	{
		private static int instanceid = 1;
		public readonly string Dn;
		public readonly string Name;
		public readonly string Owner;
		public int GroupInstance => groupinstance;
		public bool IsPublic => string.IsNullOrEmpty(Owner);

		/// <summary>
		/// Generates the Dn as a GUID in 32-digit hex form without hyphens.
		/// </summary>
		public Group(string name, string owner) : this(Guid.NewGuid().ToString("N"), name, owner)
		{

		}

		private int groupinstance = instanceid++;
		public Group(string dn, string name, string owner)
		{
			Dn = dn;
			Name = name;
			Owner = owner;
		}

		public override bool Equals(object obj)
		{
			if(obj is IDn)
			{
				var sdn = obj as IDn;
				return Dn.Equals(sdn.Dn);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return Dn.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}

		int IComparable<Group>.CompareTo(Group other)
		{
			return Name.CompareTo(other.Name);
		}

		string IDn.Dn => Dn;
	}
}
