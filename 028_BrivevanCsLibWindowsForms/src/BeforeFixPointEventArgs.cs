/*
 * Mutable copy of a FixPointEventArgs's Dx, Dy, X and Y; all four are settable, and
 * ToFixPointEventArgs builds a new instance from their current values.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{

	public class BeforeFixPointEventArgs : EventArgs
	{
		public int Dx { get; set; }
		public int Dy { get; set; }
		public int X { get; set; }
		public int Y { get; set; }



		public BeforeFixPointEventArgs(FixPointEventArgs args)
		{
			Dx = args.Dx;
			Dy = args.Dy;
			X = args.X;
			Y = args.Y;
		}


		public FixPointEventArgs ToFixPointEventArgs()
		{
			return new FixPointEventArgs(Dx,Dy,X,Y);
		}
	}
}
