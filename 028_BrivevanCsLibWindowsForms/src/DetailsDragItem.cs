/*
 * Links a painted rectangle to the Details row that produced it, for hit-testing clicks and drags.
 */
using System;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	internal class DetailsDragItem
	{
		private Rectangle rectangle;
		private Details details;

		public Details Details
		{
			get { return details; }
		}

		public DetailsDragItem(Rectangle rectangle, Details details)
		{
			this.rectangle = rectangle;
			this.details = details;
		}

		/// <summary>
		/// The bounds are exclusive on all four sides. For a rectangle at (0,0) sized 10×10, the
		/// point (0,5) is outside and (9,5) is inside.
		/// </summary>
		public Boolean Spans(Point point)
		{
			return point.X > rectangle.Left && point.X < rectangle.Right
				&& point.Y > rectangle.Top && point.Y < rectangle.Bottom;
		}

	}
}
