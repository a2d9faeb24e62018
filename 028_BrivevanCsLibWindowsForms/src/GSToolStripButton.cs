/*
 * Draws a toolbar button whose icon is a faded copy of its image with the background made
 * transparent. While the mouse is over it or it is checked, the button also gets a border with cut
 * corners, drawn in the image's darkest color. Setting Image builds the GScaleIcon and the border
 * pen, and the mouse handlers flip the hover flag and repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class GSToolStripButton:ToolStripButton
	{
		bool mouseover;
		Pen borderPen;
		GScaleIcon gsIcon;

		public GScaleIcon GSIcon { get { return gsIcon; } }

		public override Image Image
		{
			get
			{

				return base.Image;
			}
			set
			{
				if (value != null)
				{
					// A null value keeps the previous icon and pen, and an image that is not a
					// Bitmap makes the cast throw.
					this.gsIcon = new GScaleIcon((Bitmap)value);
					this.borderPen = new Pen(this.gsIcon.GetMainColor());
				}
				base.Image = value;
			}
		}


		public GSToolStripButton()
		{
			// The pen is transparent until an Image is set, so the hover border is invisible on
			// text-only buttons.
			this.borderPen = new Pen(Color.Transparent);
			this.MouseEnter += new EventHandler(MyToolStripButton_MouseEnter);
			this.MouseLeave += new EventHandler(MyToolStripButton_MouseLeave);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.mouseover || this.Checked)
			{
				e.Graphics.DrawLine(this.borderPen, 3, 1, this.Width - 4, 1);
				e.Graphics.DrawLine(this.borderPen, 3, this.Height - 2, this.Width - 4, this.Height - 2);
				e.Graphics.DrawLine(this.borderPen, 1, 3, 1, this.Height - 4);
				e.Graphics.DrawLine(this.borderPen, this.Width - 2, 3, this.Width - 2, this.Height - 4);

				// The four short diagonals join the ends of the straight edges, which stop two
				// pixels short of each corner, so the corners look cut off.
				e.Graphics.DrawLine(this.borderPen, 3, 1, 1, 3);
				e.Graphics.DrawLine(this.borderPen, this.Width - 4, this.Height - 2, this.Width - 2, this.Height - 4);
				e.Graphics.DrawLine(this.borderPen, 1, this.Height - 4, 3, this.Height - 2);
				e.Graphics.DrawLine(this.borderPen, this.Width - 4, 1, this.Width - 2, 3);
			}
			// The icon or text is offset by the same amount from the top and the left; for
			// example, Height 22 gives padding 3 and puts the 16x16 icon at (3,3).
			int padding = (this.Height - 16) / 2;
			Rectangle imgRect = new Rectangle(new Point(padding, padding), new Size(16, 16));
			if (gsIcon != null)
			{
				Color c = Color.FromArgb(220, 220, 220);
				// Light areas are first faded to this gray and then that gray is made transparent,
				// so the icon's background drops out against the toolbar.
				e.Graphics.DrawImageUnscaledAndClipped(gsIcon.FadeToColor(c).MakeTransparent(c).Bitmap, imgRect);
			}
			else
			{
				Brush b = Brushes.Gray;
				if (this.Enabled)
				{
					b = Brushes.Black;
				}
				e.Graphics.DrawString(this.Text, this.Font, b, new Point(padding, padding));
			}

		}

		void MyToolStripButton_MouseEnter(object sender, EventArgs e)
		{
			this.mouseover = true;
			this.Invalidate();
		}


		void MyToolStripButton_MouseLeave(object sender, EventArgs e)
		{
			this.mouseover = false;
			this.Invalidate();
		}
	}
}
