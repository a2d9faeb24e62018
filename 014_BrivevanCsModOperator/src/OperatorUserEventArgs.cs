/*
 * Carries a user id; User stays null until assigned, and UserSolved reports whether it has been.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
	public class OperatorUserEventArgs : EventArgs
	{
		public readonly string UserId;

		public OperatorUser User;

		public bool UserSolved { get { return User!=null; } }

		public OperatorUserEventArgs( string userid )
		{
			UserId = userid;
		}
	}
}
