/*
 * Event data passed to a row callback. It holds the row's Tag and an IsLync flag, which is false
 * unless the two-argument constructor sets it.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class DetailsDoubleClickEventArgs : EventArgs
	{

		#region Field

		private object tag;
		private Boolean isLync;

		#endregion

		#region Properties

		public object Tag
		{
			get { return tag; }
		}

		public Boolean IsLync
		{
			get { return isLync; }
		}

		#endregion

		public DetailsDoubleClickEventArgs(object tag)
		{
			this.tag = tag;
			this.isLync = false;
		}

		public DetailsDoubleClickEventArgs(object tag, bool isLync)
		{
			this.tag = tag;
			this.isLync = isLync;
		}

	}
}
