/*
 * A draggable splitter panel that sits between two IDesignable items. It keeps their edges a fixed
 * gap (distance) apart. Subscribing to the items' location and size events keeps the splitter
 * aligned with whichever item changed. Dragging or DesignValue moves it along one axis, limited so
 * that neither item shrinks below its MinimumSize. UpdateDesignables then resizes both items
 * around the splitter's new position. Close must be called to unsubscribe from the items' events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class Designer2DSplitter : FixPointPanel
	{

		/// <summary>
		/// Horizontal means the splitter moves along X between a left and a right item; otherwise
		/// it moves along Y between a top and a bottom item.
		/// </summary>
		private Orientation orientation = Orientation.Horizontal;
		private Color forecolor = Color.Gray;
		private IDesignable first;
		private IDesignable second;
		/// <summary>
		/// Gap in pixels that UpdateDesignables leaves between first's far edge and second's near
		/// edge.
		/// </summary>
		private int distance;

		public IDesignable First
		{
			get { return first; }
		}

		public IDesignable Second
		{
			get { return second; }
		}

		public int Distance
		{
			get { return distance; }
		}

		/// <summary>
		/// Reads as Left or Top depending on orientation. Setting it moves by the difference from
		/// the current position, with the same clamping as a drag. The items are resized only if
		/// the clamp let the splitter move at all.
		/// </summary>
		public int DesignValue
		{
			get
			{
				return (orientation == Orientation.Horizontal)
					? Left
					: Top;
			}
			set
			{
				if (orientation == Orientation.Horizontal)
				{
					int position = Left;
					MoveSplitterH(value - Left);
					if (position != Left)
					{
						UpdateDesignables();
					}
				}
				else
				{
					int position = Top;
					MoveSplitterV(value - Top);
					if (position != Top)
					{
						UpdateDesignables();
					}
				}
			}
		}

		public Designer2DSplitter(Orientation orientation, IDesignable first, IDesignable second, int distance)
		{
			BackColor = Color.Transparent;
			this.orientation = orientation;
			this.first = first;
			this.second = second;
			this.distance = distance;
			AddEventHandlers();
		}

		public void Close()
		{
			RemoveEventHandlers();
		}

		/// <summary>
		/// Unlike the DesignValue setter, this always resizes the items, even when the clamp left
		/// the splitter where it was.
		/// </summary>
		public void TryMove(int distance)
		{
			if (orientation == Orientation.Horizontal)
			{
				MoveSplitterH(distance);
			}
			else
			{
				MoveSplitterV(distance);
			}
			UpdateDesignables();
		}

		private void AddEventHandlers()
		{
			first.LocationChanged += new EventHandler(first_LocationChanged);
			first.SizeChanged += new EventHandler(first_SizeChanged);
			second.LocationChanged += new EventHandler(second_LocationChanged);
			second.SizeChanged += new EventHandler(second_SizeChanged);
		}

		private void RemoveEventHandlers()
		{
			first.LocationChanged -= new EventHandler(first_LocationChanged);
			first.SizeChanged -= new EventHandler(first_SizeChanged);
			second.LocationChanged -= new EventHandler(second_LocationChanged);
			second.SizeChanged -= new EventHandler(second_SizeChanged);
		}

		/// <summary>
		/// Moves Left by distance but never past either item's minimum. Example moving left:
		/// first.X=0, MinWidth=50, Left=80, distance=-40 gives 80-0-50-40=-10, so the else branch
		/// subtracts 30 and Left stops at 50. Moving right, the splitter's right edge may not come
		/// closer than second.MinimumSize.Width to second's right edge (second.X + second.Width). A
		/// zero distance takes this branch.
		/// </summary>
		protected void MoveSplitterH(int distance)
		{
			if (distance < 0)
			{
				if (Left - first.Location.X - first.MinimumSize.Width + distance >= 0)
				{
					Left += distance;
				}
				else
				{
					Left -= Left - first.Location.X - first.MinimumSize.Width;
				}
			}
			else
			{
				if (second.Location.X + second.Size.Width - Left - Width - distance >= second.MinimumSize.Width)
				{
					Left += distance;
				}
				else
				{
					Left += second.Location.X + second.Size.Width - second.MinimumSize.Width - Left - Width;
				}
			}
		}

		private void MoveSplitterV(int distance)
		{
			if (distance < 0)
			{
				if (Top - first.Location.Y - first.MinimumSize.Height + distance >= 0)
				{
					Top += distance;
				}
				else
				{
					Top -= Top - first.Location.Y - first.MinimumSize.Height;
				}
			}
			else
			{
				if (second.Location.Y + second.Size.Height - Top - Height - distance >= second.MinimumSize.Height)
				{
					Top += distance;
				}
				else
				{
					Top += second.Location.Y + second.Size.Height - second.MinimumSize.Height - Top - Height;
				}
			}
		}

		/// <summary>
		/// dWidth is how far the splitter overlaps each item. offsetLeft is what first's right edge
		/// (X+Width) lacks to reach Left+dWidth. offsetRight is how far second's X lies from
		/// Left+Width-dWidth.
		/// </summary>
		private void UpdateDesignables()
		{
			if (orientation == Orientation.Horizontal)
			{
				int dWidth = (Width - distance) / 2;
				int offsetLeft = Left - first.Location.X - first.Size.Width + dWidth;
				int offsetRight = Left + Width - dWidth - second.Location.X;
				first.AddToRight(offsetLeft);
				second.AddToRight(-offsetRight);
				second.AddToLeft(offsetRight);
				// When Width-distance is odd, the halving leaves a gap one pixel too wide. For
				// example, Width=9 and distance=4 give dWidth=2, so edges at Left+2 and Left+7
				// leave a gap of 5. This extra 1 is given to first.
				int currentDistance = second.Location.X - distance - first.Location.X - first.Size.Width;
				if (currentDistance != 0)
				{
					first.AddToRight(currentDistance);
				}
			}
			else
			{
				int dHeight = (Height - distance) / 2;
				int offsetTop = Top - first.Location.Y - first.Size.Height + dHeight;
				int offsetBottom = Top + Height - dHeight - second.Location.Y;
				first.AddToBottom(offsetTop);
				second.AddToBottom(-offsetBottom);
				second.AddToTop(offsetBottom);
				int currentDistance = second.Location.Y - distance - first.Location.Y - first.Size.Height;
				if (currentDistance != 0)
				{
					first.AddToBottom(currentDistance);
				}
			}
		}

		/// <summary>
		/// The item event handlers only reposition the splitter and never call UpdateDesignables,
		/// so moving the splitter here does not feed back into the items.
		/// </summary>
		private void first_SizeChanged(object sender, EventArgs e)
		{
			UpdateSplitterFirst();
		}

		private void first_LocationChanged(object sender, EventArgs e)
		{
			UpdateSplitterFirst();
		}

		private void second_LocationChanged(object sender, EventArgs e)
		{
			UpdateSplitterSecond();
		}

		private void second_SizeChanged(object sender, EventArgs e)
		{
			UpdateSplitterSecond();
		}

		/// <summary>
		/// Ignored while first is disabled. Places the splitter so that it overlaps first's far
		/// edge by (size-distance)/2 and matches first's extent on the other axis.
		/// </summary>
		protected virtual void UpdateSplitterFirst()
		{
			if (!first.Enabled)
			{
				return;
			}
			if (orientation == Orientation.Horizontal)
			{
				int d = (Width - distance) / 2;
				Left = first.Location.X + first.Size.Width - d;
				Top = first.Location.Y;
				Height = first.Size.Height;
			}
			else
			{
				int d = (Height - distance) / 2;
				Left = first.Location.X;
				Top = first.Location.Y + first.Size.Height - d;
				Width = first.Size.Width;
			}
		}

		protected virtual void UpdateSplitterSecond()
		{
			if (!second.Enabled)
			{
				return;
			}
			if (orientation == Orientation.Horizontal)
			{
				int d = (Width - distance) / 2;
				// Puts the splitter's right edge d pixels inside second's left edge.
				Left = second.Location.X + d - Width;
				Top = second.Location.Y;
				Height = second.Size.Height;
			}
			else
			{
				int d = (Height - distance) / 2;
				Left = second.Location.X;
				Top = second.Location.Y + d - Height;
				Width = second.Size.Width;
			}
		}

		/// <summary>
		/// During a drag only the splitter moves, using Dx or Dy according to orientation. The
		/// items are resized once, when the fix point is released.
		/// </summary>
		protected override void OnFixPointMove(FixPointEventArgs e)
		{
			base.OnFixPointMove(e);
			if (orientation == Orientation.Horizontal)
			{
				MoveSplitterH(e.Dx);
			}
			else
			{
				MoveSplitterV(e.Dy);
			}
			BringToFront();
		}

		protected override void OnFixPointReleased(FixPointEventArgs e)
		{
			base.OnFixPointReleased(e);
			UpdateDesignables();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			SetCursorMouseEnter();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetCursorMouseLeave();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Refresh();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Refresh();
		}

		/// <summary>
		/// Draws only while the mouse is held down. Otherwise nothing is painted, and BackColor is
		/// Transparent.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (HasMouseDown)
			{
				e.Graphics.FillRectangle(Brushes.DarkGray, e.ClipRectangle);
			}
		}

		protected virtual void SetCursorMouseEnter()
		{
			Cursor = orientation == Orientation.Horizontal
				? Cursors.SizeWE
				: Cursors.SizeNS;
		}

		protected virtual void SetCursorMouseLeave()
		{
			Cursor = Cursors.Default;
		}
	}
}
