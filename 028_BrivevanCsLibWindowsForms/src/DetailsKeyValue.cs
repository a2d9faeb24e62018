/*
 * A row that shows a dark gray key followed by a black value. The value column starts at
 * KeyWidth+23 pixels from the row's left edge, and an optional icon sized to the line height comes
 * first. The row registers its area as a drag item when painted.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class DetailsKeyValue : Details
	{

		private string key;
		/// <summary>
		/// Set by the parent DetailsGroup to the widest sibling key. It stays 0 if no group sets
		/// it.
		/// </summary>
		private int keyWidth;

		private Font font;

		public int KeyWidth
		{
			set { keyWidth = value; }
		}

		public DetailsKeyValue(object tag, string key, string text, GScaleIcon icon, DetailsDoubleClickEventHandler callBackFunction, Font font, Color backColor)
			: base(tag, icon, callBackFunction, backColor)
		{
			this.key = key;
			this.text = text;
			this.font = font;
		}

		#region Public Methods

		public int CalculateKeyWidth(Graphics g)
		{
			return g.MeasureString(key, font).ToSize().Width;
		}

		#endregion

		#region Inheritated

		internal override int GetWidth(PaintEventArgs e)
		{
			int width = e.Graphics.MeasureString(text, font).ToSize().Width;
			return e.ClipRectangle.X + keyWidth + 5 + 18 + width;
		}

		internal override int Paint(PaintEventArgs e, MdiForm window, DetailsDragItemHandler AddDragItemFunc)
		{
			int controlSize = (int)e.Graphics.MeasureString(text, font).Height;
			controlSize = Math.Max(controlSize, (int)e.Graphics.MeasureString("jI", font).Height);
			if (icon != null)
			{
				Rectangle r = new Rectangle(e.ClipRectangle.Location, new Size(controlSize, controlSize));
				if (HasCallBackFunction)
				{
					e.Graphics.DrawImage(icon.Bitmap, r);
				}
				else
				{
					// An icon without a callback is drawn brightened by 70%, which sets rows that
					// cannot be activated apart from those that can.
					e.Graphics.DrawImage(icon.AddBrightness(Percentage.p70).Bitmap, r);
				}
			}
			Point dPosition = new Point(e.ClipRectangle.X + controlSize, e.ClipRectangle.Y);
			// The highlight and hit area start after the icon square and are one line high.
			Rectangle currentArea = new Rectangle(dPosition, new Size(e.ClipRectangle.Width - e.ClipRectangle.X - 3 + 18, controlSize));
			FillBackground(window, e.Graphics, currentArea);			
			DrawText(window, e.Graphics, key, font, Brushes.DarkGray, dPosition);
			DrawText(window, e.Graphics, text, font, Brushes.Black, new Point(e.ClipRectangle.X + keyWidth + 5 + 18, e.ClipRectangle.Y));
			AddDragItemFunc(new DetailsDragItem(currentArea, this));
			return controlSize;
		}

		#endregion

	}
}
