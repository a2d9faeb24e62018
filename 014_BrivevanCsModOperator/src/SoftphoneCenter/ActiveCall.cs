/*
 * Paints the background of a panel that stands for one call: a soft vertical gradient when Active
 * is true, a flat light grey fill otherwise, framed by a grey border with fading inner lines.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class ActiveCall : Panel
	{
		private bool active = false;
		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
				// Setting Active repaints the panel at once, so the background switches without
				// waiting for another redraw.
				Invalidate();
			}
		}

		public ActiveCall()
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// One pixel is subtracted because DrawRectangle covers width+1 by height+1 pixels;
			// with Width 100 the border spans x 0 to 99 and stays inside the panel.
			int width = this.Width - 1;
			int height = this.Height - 1;
			
			Brush brush;
			Graphics graphics;
			Rectangle rec;
			
			if ( active )
			{
				Color colorFirst = Color.FromArgb(216, 228, 237);
				Color colorSecond = Color.FromArgb(232, 246, 255);
				LinearGradientBrush lgbrush = new LinearGradientBrush(new Point(0, 0),new Point(0, height / 2),
				                                                      colorFirst, colorSecond);
				lgbrush.WrapMode = WrapMode.TileFlipXY;
				brush = lgbrush;
			}
			else
			{
				brush = new SolidBrush(Color.FromArgb(240, 240, 240));;
			}
			
			
			graphics = e.Graphics;
			rec = new Rectangle(0, 0, width, height);
			graphics.FillRectangle(brush, rec);
			
			Color c = Color.FromArgb(181, 181, 181);
			graphics.DrawRectangle(new Pen(c), rec);
			
			Color c1 = Color.FromArgb(200, c);
			Color c2 = Color.FromArgb(125, c);
			Color c3 = Color.FromArgb(50, c);
			
			graphics.DrawLine(new Pen(c1), 1, 1, width - 1, 1);
			graphics.DrawRectangle(new Pen(c2), new Rectangle(1, 2, width - 2, height - 1));
			graphics.DrawLine(new Pen(c3), 2, 3, width - 2, 3);

		}
	}
}
