/*
 * Identifies a directory user by distinguished name and source type, with Empty as one shared
 * instance that stands for no user.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
	using System;
	using Brivevan.Cs.Mod.User.InnerTypes;

	public class DirUser: IEquatable<DirUser>
	{			
		static public readonly DirUser Empty = new DirUser(String.Empty,	SourceType.AD);

		public readonly string		Dn;
		public readonly SourceType	SourceType;

		public bool IsEmpty
		{ 
			// Compares references with ==, which this class does not overload, so only the Empty
			// instance itself counts, not a copy with equal values.
			get { return this == DirUser.Empty; }
		}		

		public DirUser(string dn, SourceType sourcetype)
		{
			Dn = dn;
			SourceType = sourcetype;
		}

		public bool Equals(DirUser other)
		{
			return this.Dn.Equals(other.Dn)
				&& this.SourceType.Equals(other.SourceType);
		}
	}
}
