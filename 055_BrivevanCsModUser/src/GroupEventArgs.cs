/*
 * Carries the Dn of the affected group and the kind of change for group events.
 */
using System;

namespace Brivevan.Cs.Mod.User
{
	public class GroupEventArgs : EventArgs
	{
		public readonly string GroupDn;
		private GroupEventType action;
		public GroupEventType Action => action;

		public GroupEventArgs(string groupDn, GroupEventType action) : base()
		{
			GroupDn = groupDn;
			this.action = action;
		}
	}
}
