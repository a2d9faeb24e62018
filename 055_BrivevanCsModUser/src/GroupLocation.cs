/*
 * Immutable record that places a group under a parent Dn with a group type, as inserted by
 * AddLocation.
 */
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.User
{
	public class GroupLocation 
	{
		public readonly string GroupDn;
		public readonly string ParentDn;
		private GroupType groupType;
		public GroupType GroupType => groupType;

		public GroupLocation(string groupDn, GroupType groupType, string parentDn) 
		{
			GroupDn = groupDn;
			this.groupType = groupType;
			ParentDn = parentDn;
		}
	}
}
