/*
 * Describes one extended column by id, FieldName and FieldType; only Enabled can change, and it
 * starts as true.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
	public class ExtendedCol
	{
		public readonly int			ColId;
		public readonly FieldName	ColName;
		public readonly FieldType	ExtensionType;
		public bool					Enabled = true;

		public ExtendedCol(int colid, FieldName colname, FieldType exttype)
		{
			ColId = colid;
			this.ColName = colname;
			ExtensionType = exttype;
		}
	}	
}
