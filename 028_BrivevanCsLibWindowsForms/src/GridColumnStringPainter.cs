/*
 * Paints a string into a grid cell. It measures the text, places a rectangle of the text's height
 * inside the clip area according to VAlignment, and draws the text with the chosen brush and font.
 * Text that leaves fewer than three characters visible is cut and ends in an ellipsis. The shorter
 * Paint overloads use the default black brush and zero left padding. Errors are logged rather than
 * thrown, and subclasses can override SolveFont to choose the font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
		public class GridColumnStringPainter : IGridColumnPainter<string>
		{
			#region declarations

			private const string logId = "GridColumnStringPainter";

			private Brush _brush = Brushes.Black;
			private StringAlignment valignment = StringAlignment.Center;

			#endregion
			#region props
			public virtual Brush Brush
			{
				get
				{
					return this._brush;
				}
			}

			public virtual StringAlignment VAlignment
			{
				get
				{
					return this.valignment;
				}
			}
			#endregion
			#region methods

			public void Invalidate(IGridPaintEventArgs e)
			{
				e.Invalidate();
				if(Log.EnableExtendedLog)
				{
					Log.LogOkLowLevel(logId,string.Format("Invalidate {0}",e.ClipRectangle));
				}
			}

			public void Paint(string u, IGridPaintEventArgs e)
			{
				Paint(u, this.Brush, e, 0);
			}

			public void Paint(string u, Brush brush, IGridPaintEventArgs e)
			{
				Paint(u, brush, e, 0);
			}
			
			public void Paint(string u, Brush brush, IGridPaintEventArgs e, int textpaddingleft)
			{
				if(string.IsNullOrEmpty(u))
					return;

				try
				{
					// For a non-empty string, this skips only rows after the first of an expanded
					// entry when OnlyDrawFirstRowAtExpand is set; every other row is drawn.
					if (!string.IsNullOrEmpty(u) && !e.OnlyDrawFirstRowAtExpand || (!e.IsExpanded || e.ExpandedIndex == 0 && e.OnlyDrawFirstRowAtExpand))
					{
						Font font = SolveFont(e);
						Size size;

						try
						{
							size = e.Graphics.MeasureString(u,font).ToSize();
						}
						catch 
						{
							Log.LogWarningLowLevel(logId,"Paint skipped. Error getting graphics size of string "+u);
							return;
						}

						// The rectangle takes the clip's left edge and width but the measured text
						// height, and is then narrowed by the left padding.
						Rectangle rectangle = new Rectangle(e.ClipRectangle.Location, new Size(e.ClipRectangle.Width, size.Height));
						rectangle.X += textpaddingleft;
						rectangle.Width -= textpaddingleft;

						StringFormat format = new StringFormat();
						format.Trimming = StringTrimming.EllipsisCharacter;
						if (VAlignment == StringAlignment.Center)
						{
							rectangle.Y = rectangle.Y + ((e.ClipRectangle.Height - size.Height) / 2);
						}
						else if (VAlignment == StringAlignment.Far)
						{
							rectangle.Y = rectangle.Y + (e.ClipRectangle.Height - size.Height);
						}

						const int minTrimChars=3;
						int chars = minTrimChars;

						int len = u.Length;
						if (len < minTrimChars)
						{
							chars = len;
						}

						// Counts how many of the first three characters fit in the width left
						// after room for "..". If only two of a ten-character string fit, for
						// example, those two are drawn followed by "..."; otherwise the whole
						// string is drawn and StringFormat trims it with an ellipsis.
						int fwith = rectangle.Width - (int) e.Graphics.MeasureString("..",font).Width;
						string str = u.Substring(0, chars);

						while ((int) e.Graphics.MeasureString(str, font).Width > fwith && chars > 0)
						{
							chars--;
							str = u.Substring(0, chars);
						}

						if (chars < minTrimChars && chars<len)
						{
							str += "...";
							e.Graphics.DrawString(str, font, brush, rectangle, format);
						}
						else
						{
							e.Graphics.DrawString(u, font, brush, rectangle, format);
						}
					}
				}
				catch (Exception ex)
				{
					Log.LogExceptionLowLevel(logId,"Paint error: ",ex);
				}
			}

			#endregion
			#region hooks
			protected virtual Font SolveFont(IGridPaintEventArgs e)
			{
				return e.GridFont;
			}
			#endregion
		}
}
