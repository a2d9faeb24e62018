/*
 * A single-line row of Tahoma 8 text after an optional 16×16 icon. The row is always 16 pixels
 * high, and its text area is registered as a drag item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class DetailsValue : Details
	{

		private Font font;

		/// <summary>
		/// Uses the text itself as the Tag.
		/// </summary>
		public DetailsValue(string text, Color backColor)
			: this(text, text, null, null, backColor)
		{
		}

		public DetailsValue(object tag, string text, GScaleIcon icon, DetailsDoubleClickEventHandler callBackFunction, Color backColor)
			: base(tag, icon, callBackFunction, backColor)
		{
			this.text = text;
			font = new Font("Tahoma", 8f);
		}

		#region Inheritated

		internal override int GetWidth(PaintEventArgs e)
		{
			int width = e.Graphics.MeasureString(text, font).ToSize().Width;
			return e.ClipRectangle.X + 18 + width;
		}

		internal override int Paint(PaintEventArgs e, MdiForm window, DetailsDragItemHandler AddDragItemFunc)
		{
			if (icon != null)
			{
				Rectangle r = new Rectangle(e.ClipRectangle.Location, new Size(16, 16));
				if (HasCallBackFunction)
				{
					e.Graphics.DrawImage(icon.Bitmap, r);
				}
				else
				{
					// An icon without a callback is drawn brightened by 50%.
					e.Graphics.DrawImage(icon.AddBrightness(Percentage.p50).Bitmap, r);
				}
			}
			int controlSize = 16;
			Point dPosition = new Point(e.ClipRectangle.X + 18, e.ClipRectangle.Y);
			Rectangle currentArea = new Rectangle(dPosition, new Size(e.ClipRectangle.Width - e.ClipRectangle.X - 3 + 18, controlSize));
			FillBackground(window, e.Graphics, currentArea);
			DrawText(window, e.Graphics, text, font, Brushes.Black, dPosition);
			AddDragItemFunc(new DetailsDragItem(currentArea, this));
			return controlSize;
		}

		#endregion

	}
}
