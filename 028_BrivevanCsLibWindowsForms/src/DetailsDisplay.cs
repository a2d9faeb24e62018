/*
 * A scrollable control that displays an object of type T as a tree of Details produced by an
 * IDetails<T>. ShowData flattens nested groups into innerDetails, links those rows as a chain and
 * restores the selection by index. OnPaint stacks the top-level rows and rebuilds dragItems from
 * the rectangles the rows report. Click, double-click, drag and keyboard handling all rely on
 * those rectangles and on lastSelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class DetailsDisplay<T> : ScrollableUserControl where T : class
	{
		private List<Details> details;
		private List<Details> innerDetails;

		/// <summary>
		/// Position in innerDetails, not in details. It survives ShowData, so the same row index
		/// stays selected across refreshes.
		/// </summary>
		private int lastSelectedIndex;

		private IDetails<T> dataTransformer;

		private T data;

		/// <summary>
		/// Filled only during OnPaint, so hit-testing finds nothing before the first paint.
		/// </summary>
		private List<DetailsDragItem> dragItems;

		private DetailsDragItem mouseDown;
		private Rectangle dragBoxFromMouseDown;

		public DetailsDisplay(IDetails<T> dataTransformer)
		{
			this.dataTransformer = dataTransformer;
			details = new List<Details>();
			dragItems = new List<DetailsDragItem>();
			Click += new EventHandler(DetailsDisplay_Click);
			DoubleClick += new EventHandler(DetailsDisplay_DoubleClick);
			MouseDown += new MouseEventHandler(DetailsDisplay_MouseDown);
			MouseUp += new MouseEventHandler(DetailsDisplay_MouseUp);
			MouseMove += new MouseEventHandler(DetailsDisplay_MouseMove);
			Scroll += new ScrollEventHandler(DetailsDisplay_Scroll);
		}

		#region Manipulation

		internal void AddDragItem(DetailsDragItem dragItem)
		{
			dragItems.Add(dragItem);
		}

		#endregion

		#region Interaction

		#region General

		/// <summary>
		/// Runs the row's callback with its Tag. Clicks that hit no row, or a row without a
		/// callback, do nothing.
		/// </summary>
		protected void DetailsDisplay_DoubleClick(object sender, EventArgs e)
		{
			Point mp = PointToClient(MousePosition);
			Details d = LocateFromPoint(mp);
			if (d != null)
			{
				if (d.HasCallBackFunction)
				{
					d.CallBackFunction.Invoke(this, new DetailsDoubleClickEventArgs(d.Tag));
				}
			}
		}

		protected void DetailsDisplay_Click(object sender, EventArgs e)
		{
			Point mp = PointToClient(MousePosition);
			Details d = LocateFromPoint(mp);
			if (innerDetails != null)
			{
				for (int cc1 = 0; cc1 < innerDetails.Count; cc1++)
				{
					if (innerDetails[cc1] == d)
					{
						innerDetails[cc1].Selected = true;
						lastSelectedIndex = cc1;
						Invalidate();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Returns the first hit rectangle that contains p and belongs to a flattened row, or null
		/// if there is none.
		/// </summary>
		protected Details LocateFromPoint(Point p)
		{
			foreach (DetailsDragItem dragItem in dragItems)
			{
				if (dragItem.Spans(p))
				{
					if (innerDetails != null)
					{
						for (int cc1 = 0; cc1 < innerDetails.Count; cc1++)
						{
							if (innerDetails[cc1] == dragItem.Details)
							{
								return innerDetails[cc1];
							}
						}
					}
				}
			}
			return null;
		}

		#endregion

		#region Drag'n'Drop

		#region Events

		protected void DetailsDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			mouseDown = null;
			foreach (DetailsDragItem dragItem in dragItems)
			{
				if (dragItem.Spans(e.Location))
				{
					mouseDown = dragItem;
					break;
				}
			}
			if (mouseDown != null)
			{
				Size dragSize = SystemInformation.DragSize;
				// The drag box is the system drag size centred on the press point. A drag starts
				// only after the pointer leaves it with the left button still down.
				dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
			}
			else
			{
				dragBoxFromMouseDown = Rectangle.Empty;
			}
		}

		protected void DetailsDisplay_MouseUp(object sender, MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}

		protected void DetailsDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBoxFromMouseDown != Rectangle.Empty)
			{
				if (!dragBoxFromMouseDown.Contains(e.X, e.Y) && mouseDown != null)
				{
					// Sends the row's Tag, wrapped in a DragDataObject, as a copy operation.
					DoDragDrop(new DragDataObject(mouseDown.Details.Tag), DragDropEffects.Copy);
				}
			}
		}

		void DetailsDisplay_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate();
		}

		#endregion

		#endregion

		#endregion

		private void ExtractInnerDetails(IEnumerable<Details> iedetails)
		{
			foreach (Details d in iedetails)
			{
				if (d is DetailsGroup)
				{
					ExtractInnerDetails((d as DetailsGroup).Details);
				}
				else
				{
					innerDetails.Add(d);
				}
			}
		}

		/// <summary>
		/// A null data value shows an empty list. The links are rebuilt on every call. If the
		/// remembered index is beyond the new list (for example 5 with only 3 rows), the first row
		/// is selected and the index is reset to 0.
		/// </summary>
		public void ShowData(T data)
		{
			this.data = data;
			if (this.data != null)
			{
				details = new List<Details>(dataTransformer.ToDetails(this.data));
			}
			else
			{
				details = new List<Details>();
			}
			innerDetails = new List<Details>();
			ExtractInnerDetails(details);
			if (innerDetails.Count > 0)
			{
				for (int cc1 = 0; cc1 < innerDetails.Count; cc1++)
				{
					if (cc1 > 0)
					{
						innerDetails[cc1 - 1].PostNode = innerDetails[cc1];
						innerDetails[cc1].PreNode = innerDetails[cc1 - 1];
					}
				}
				if (innerDetails.Count > lastSelectedIndex)
				{
					innerDetails[lastSelectedIndex].Selected = true;
				}
				else
				{
					innerDetails[0].Selected = true;
					lastSelectedIndex = 0;
				}
			}
			Invalidate();
		}

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			int left = 3;
			// AutoScrollPosition.Y is zero or negative, so scrolled content starts above the
			// client area. Subtracting it again at the end gives the full content height.
			int top = AutoScrollPosition.Y;
			DetailsState state = new DetailsState(false);
			MdiForm mdf = FindForm() as MdiForm;
			int maxwidth = 0;
			dragItems.Clear();
			e.Graphics.FillRectangle(new SolidBrush(BackColor), e.ClipRectangle);
			foreach (Details d in details)
			{
				int width = d.GetWidth(e);
				// Each row is at least as wide as the client area, so highlights span the visible
				// width.
				width = ClientSize.Width > width ? ClientSize.Width : width;
				maxwidth = width > maxwidth ? width : maxwidth;
				Point p = new Point(left + AutoScrollPosition.X, left + top);
				Size s = new Size(width - left * 2, ClientSize.Height - left * 2 - top);
				PaintEventArgs pe = new PaintEventArgs(e.Graphics, new Rectangle(p, s));
				top += d.Paint(pe, mdf, AddDragItem);
			}
			Size newMinSize = new Size(maxwidth, top - AutoScrollPosition.Y);
			// Assigned only when the size differs, so a repaint with unchanged content does not
			// set it again.
			if (!AutoScrollMinSize.Equals(newMinSize))
			{
				AutoScrollMinSize = newMinSize;
			}
		}

		#endregion

		/// <summary>
		/// This handler is public and the constructor does not subscribe it. Up and Down move the
		/// selection along the chain, and Return runs the selected row's callback the same way a
		/// double-click does.
		/// </summary>
		public void MdiForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Up:					
					// Unlike the Down branch, this one does not check innerDetails for null.
					if (lastSelectedIndex > 0)
					{
						innerDetails[lastSelectedIndex].SelectPreNode();
						lastSelectedIndex--;
						Invalidate();
					}
					break;
				case Keys.Down:					
					if (innerDetails != null && lastSelectedIndex < innerDetails.Count - 1)
					{
						innerDetails[lastSelectedIndex].SelectPostNode();
						lastSelectedIndex++;
						Invalidate();
					}
					break;
				case Keys.Return:
					if (innerDetails == null || lastSelectedIndex >= innerDetails.Count)
					{
						break;
					}
					Details d = innerDetails[lastSelectedIndex];
					if (d.HasCallBackFunction)
					{
						d.CallBackFunction.Invoke(this, new DetailsDoubleClickEventArgs(d.Tag));
					}
					break;
			}
		}

	}
}
