/*
 * Pairs a numeric field id with a FieldName and orders instances by that name alone, so the id
 * plays no part in sorting.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
using System;

	public class ActiveFieldName : IComparable<ActiveFieldName>
	{				
		public readonly int			FieldId;
		public readonly FieldName	FieldName;

		public ActiveFieldName(int fieldid, FieldName fieldname)
		{
			this.FieldId = fieldid;
			this.FieldName = fieldname;
		}

		public int CompareTo(ActiveFieldName other)
		{
			return this.FieldName.CompareTo(other.FieldName);
		}
	}
}
