/*
 * A titled container of Details that measures and paints its children recursively, indented by 15
 * pixels. The static paintLevel tracks depth. Level 0 draws a bold white title on a dark gray bar,
 * level 1 draws a gray title over a light gray rule, and deeper levels draw plain black text.
 * Before measuring or painting, the keys of the DetailsKeyValue children are given one shared
 * KeyWidth so that their values line up.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class DetailsGroup : Details
	{

		private Font font;
		private Font fontBold;		
		private List<Details> details;

		/// <summary>
		/// Yields the children lazily. DetailsDisplay walks this when it flattens groups.
		/// </summary>
		public IEnumerable<Details> Details
		{
			get
			{
				foreach (Details d in details)
				{
					yield return d;
				}
			}
		}

		public DetailsGroup(string text, IEnumerable<Details> details, Font font, Color backColor)
			: base(null, null, null, backColor)
		{
			this.text = text;
			this.details = new List<Details>(details);
			this.font = font;
			this.fontBold = new Font(font, FontStyle.Bold);
		}

		#region Inheritated

		internal override int GetWidth(PaintEventArgs e)
		{
			int width = 0;
			if (DetailsGroup.paintLevel == 0)
			{
				// The bold title at level 0 is drawn one pixel in from the edge, hence the extra
				// 1.
				width = e.ClipRectangle.X + 1 + e.Graphics.MeasureString(text, fontBold).ToSize().Width;
			}
			else
			{
				width = e.ClipRectangle.Location.X + e.Graphics.MeasureString(text, font).ToSize().Width;
			}
			List<Details> finalDetails = new List<Details>();
			int finalKeymax = 0;
			// Gives every key/value child the widest key width found. For key widths 30, 50 and
			// 40, the first child gets 30, both are raised to 50 when the second is seen, and the
			// third gets 50.
			foreach (Details d in details)
			{
				finalDetails.Add(d);
				if (d is DetailsKeyValue)
				{
					DetailsKeyValue dkv = d as DetailsKeyValue;
					int keywidth = dkv.CalculateKeyWidth(e.Graphics);
					if (keywidth > finalKeymax)
					{
						finalKeymax = keywidth;
						foreach (Details fd in finalDetails)
						{
							if (fd is DetailsKeyValue)
							{
								(fd as DetailsKeyValue).KeyWidth = finalKeymax;
							}
						}
					}
					else
					{
						dkv.KeyWidth = finalKeymax;
					}
				}
			}
			int height = (int)e.Graphics.MeasureString(text, font).Height;
			if (DetailsGroup.paintLevel == 0)
			{
				height += 2;
			}
			// Children are measured one level deeper. The level is restored afterwards so that
			// sibling groups measure at the same depth.
			DetailsGroup.paintLevel++;
			foreach (Details d in finalDetails)
			{
				int currentWidth = d.GetWidth(new PaintEventArgs(e.Graphics, 
					new Rectangle(e.ClipRectangle.X + 15, e.ClipRectangle.Y + height,
								  e.ClipRectangle.Width - 15, e.ClipRectangle.Height - height)));
				width = currentWidth > width ? currentWidth : width;
			}
			DetailsGroup.paintLevel--;
			return width;
		}

		internal override int Paint(PaintEventArgs e, MdiForm window, DetailsDragItemHandler AddDragItemFunc)
		{
			e.Graphics.FillRectangle(new SolidBrush(fillColor), e.ClipRectangle);
			int spacing = 0;
			int height = 0;
			height = (int)e.Graphics.MeasureString(text, font).Height;
			// Measuring "jI" gives a full line height even when the title is empty.
			height = Math.Max(height, (int)e.Graphics.MeasureString("jI", font).Height);
			if (DetailsGroup.paintLevel == 0)
			{
				Point titleGroupPosition = new Point(e.ClipRectangle.X, e.ClipRectangle.Y);
				Size titleGroupSize = new Size(e.ClipRectangle.Width, height);
				e.Graphics.FillRectangle(Brushes.DarkGray, new Rectangle(titleGroupPosition, titleGroupSize));
				e.Graphics.DrawString(text, fontBold, Brushes.White, e.ClipRectangle.X + 1, e.ClipRectangle.Y + 1);
				spacing = height;
			}
			else if (DetailsGroup.paintLevel == 1)
			{
				Point linePoint1 = new Point(e.ClipRectangle.X + 1, e.ClipRectangle.Y + height - 2);
				Point linePoint2 = new Point(e.ClipRectangle.Right - 1, e.ClipRectangle.Y + height - 2);
				e.Graphics.DrawLine(Pens.LightGray, linePoint1, linePoint2);
				e.Graphics.DrawString(text, font, Brushes.DarkGray, e.ClipRectangle.Location);
				spacing = height / 2;
			}
			else
			{
				e.Graphics.DrawString(text, font, Brushes.Black, e.ClipRectangle.Location);
			}
			List<Details> finalDetails = new List<Details>();
			int finalKeymax = 0;
			foreach (Details d in details)
			{
				finalDetails.Add(d);
				if (d is DetailsKeyValue)
				{
					DetailsKeyValue dkv = d as DetailsKeyValue;
					int keywidth = dkv.CalculateKeyWidth(e.Graphics);
					if (keywidth > finalKeymax)
					{
						finalKeymax = keywidth;
						foreach (Details fd in finalDetails)
						{
							if (fd is DetailsKeyValue)
							{
								(fd as DetailsKeyValue).KeyWidth = finalKeymax;
							}
						}
					}
					else
					{
						dkv.KeyWidth = finalKeymax;
					}
				}
			}
			Boolean oneVisible = false;
			DetailsGroup.paintLevel++;
			foreach (Details d in finalDetails)
			{
				oneVisible = true;
				height += d.Paint(new PaintEventArgs(e.Graphics, 
					new Rectangle(new Point(e.ClipRectangle.X + 15, e.ClipRectangle.Y + height), 
					new Size(e.ClipRectangle.Width - 15, e.ClipRectangle.Height - height))), window, AddDragItemFunc);
			}
			DetailsGroup.paintLevel--;
			// A group with no children reserves a second line, so an empty group still takes two
			// title heights.
			if (!oneVisible)
			{
				height += height;
			}
			// Returns the height used: the title, the children, then 2 pixels at the top level or
			// the level's spacing (half a title height at level 1, 0 deeper).
			return height + (DetailsGroup.paintLevel == 0 ? 2 : spacing);
		}

		#endregion



	}
}
