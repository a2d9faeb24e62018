/*
 * Writes group, membership and location changes to SQL through statements built by the parser, and
 * raises one of three events after each write. An operation runs only while the SQL handler is
 * open, and it succeeds only when the request reports more than zero affected rows; otherwise it
 * returns false and raises nothing. New groups take the owner given at construction.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.User
{
	public class GroupHandler
	{
		public event GroupEventHandler GroupUpdate;
		public event GroupEventHandler MemberUpdate;
		public event GroupEventHandler LocationUpdate;

		private GroupParser parser;
		private MsSqlHandler sqlHandler;
		private string owner;
	   
		public GroupHandler(MsSqlHandler sqlHandler, string owner, GroupParser parser) : base()
		{
			this.sqlHandler = sqlHandler;
			this.owner = owner;
			this.parser = parser;
		}

		/// <summary>
		/// Inserts the group, then places it as a private location under parentDn and returns its
		/// Dn. If the insert or the placement fails, RemoveGroup undoes whatever was written and an
		/// empty string is returned, so callers test for empty rather than null.
		/// </summary>
		public string CreateNewGroup(string name, string parentDn)
		{
			var group = new Group(name, owner);
			var stmt = parser.InsertZydeskGroup(group);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnGroupUpdate(new GroupEventArgs(group.Dn, GroupEventType.Created));
				if(AddLocation(group.Dn, GroupType.Private, parentDn))
				{
					return group.Dn;
				}
			}
			RemoveGroup(group.Dn);
			return string.Empty;
		}

		/// <summary>
		/// Members and private locations are deleted before the group row, and the result reflects
		/// only the group delete, so a group with no members or locations still returns true.
		/// </summary>
		public bool RemoveGroup(string groupDn)
		{
			RemoveMembers(groupDn);
			RemoveLocations(groupDn, GroupType.Private);
			var stmt = parser.RemoveGroup(groupDn);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnGroupUpdate(new GroupEventArgs(groupDn, GroupEventType.Removed));
				return true;
			}
			return false;
		}

		public bool RenameGroup(string groupDn, string newname)
		{
			var stmt = parser.RenameGroup(groupDn, newname);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnGroupUpdate(new GroupEventArgs(groupDn, GroupEventType.Updated));
				return true;
			}
			return false;
		}

		public bool AddLocation(string groupDn, GroupType grouptype, string parent)
		{
			var stmt = parser.InsertZydeskGroupLocation(new GroupLocation(groupDn, grouptype, parent));
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnLocationUpdate(new GroupEventArgs(groupDn, GroupEventType.Created));
				return true;
			}
			return false;
		}

		public bool RemoveLocation(string groupDn, GroupType grouptype, string parent)
		{
			var stmt = parser.RemoveLocation(groupDn, grouptype, parent);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnLocationUpdate(new GroupEventArgs(groupDn, GroupEventType.Removed));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes all locations of the given type for the group in one statement, unlike
		/// RemoveLocation, which targets a single parent.
		/// </summary>
		public bool RemoveLocations(string groupDn, GroupType grouptype)
		{
			var stmt = parser.RemoveLocations(groupDn, grouptype);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnLocationUpdate(new GroupEventArgs(groupDn, GroupEventType.Removed));
				return true;
			}
			return false;
		}

		public bool AddMember(string groupDn, string member)
		{
			var stmt = parser.AddMember(groupDn, member);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnMemberUpdate(new GroupEventArgs(groupDn, GroupEventType.Created));
				return true;
			}
			return false;
		}

		public bool RemoveMember(string groupDn, string member)
		{
			var stmt = parser.RemoveMember(groupDn, member);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnMemberUpdate(new GroupEventArgs(groupDn, GroupEventType.Removed));
				return true;
			}
			return false;
		}

		public bool RemoveMembers(string groupDn)
		{
			var stmt = parser.RemoveMembers(groupDn);
			if (sqlHandler.IsOpen && sqlHandler.Request(stmt) > 0)
			{
				OnMemberUpdate(new GroupEventArgs(groupDn, GroupEventType.Removed));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Raises GroupUpdate only when handlers are attached; the member and location helpers
		/// below work the same way.
		/// </summary>
		protected virtual void OnGroupUpdate(GroupEventArgs e)
		{
			if (GroupUpdate != null)
			{
				GroupUpdate(this, e);
			}
		}

		protected virtual void OnMemberUpdate(GroupEventArgs e)
		{
			if (MemberUpdate != null)
			{
				MemberUpdate(this, e);
			}
		}

		protected virtual void OnLocationUpdate(GroupEventArgs e)
		{
			if(LocationUpdate != null)
			{
				LocationUpdate(this, e);
			}
		}
	}
}
