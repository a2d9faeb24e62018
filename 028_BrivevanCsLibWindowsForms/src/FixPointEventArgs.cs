/*
 * Event data for a fix-point move or release. Designer2DSplitter reads Dx or Dy as the move amount
 * according to its orientation. X and Y are carried as well, but the shown code does not read
 * them.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class FixPointEventArgs : EventArgs
	{
		int dx;
		int dy;
		int x;
		int y;

		public int Dx
		{
			get { return dx; }
		}

		public int Dy
		{
			get { return dy; }
		}

		public int X
		{
			get { return x; }
		}

		public int Y
		{
			get { return y; }
		}

		public FixPointEventArgs(int dx, int dy, int x, int y)
		{
			this.dx = dx;
			this.dy = dy;
			this.x = x;
			this.y = y;
		}
	}
}
