/*
 * Holds a fixed pairing of a numeric type id with a FieldType, with no comparison or equality of
 * its own.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
	public class ActiveFieldType
	{
		public readonly int			TypeId;
		public readonly FieldType	FieldType;

		public ActiveFieldType(int typeid, FieldType fieldtype)
		{
			this.TypeId = typeid;
			this.FieldType = fieldtype;
		}
	}
}
