/*
 * Event data whose single flag, SetAsPermanent, defaults to false.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
	public class ForwardEventArgs : EventArgs
	{
		private bool setpermanent = false;

		public bool SetAsPermanent { get { return setpermanent; } set { setpermanent = value; } }

	}
}
