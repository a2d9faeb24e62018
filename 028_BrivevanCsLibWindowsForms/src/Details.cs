/*
 * An abstract row in a details list. Rows are chained through preNode/postNode, and at most one
 * row along the chain is kept selected. Subclasses supply GetWidth and Paint and use
 * FillBackground and DrawText to highlight the selected row. Paint also reports hit rectangles
 * through the drag-item callback.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public abstract class Details
	{

		/// <summary>
		/// Static nesting depth shared by all instances. DetailsGroup raises it while measuring or
		/// painting its children.
		/// </summary>
		protected static int paintLevel = 0;

		protected Color fillColor = Color.White;

		protected Details preNode;
		protected Details postNode;

		protected GScaleIcon icon;
		protected string text;

		private bool selected = false;
		private DetailsDoubleClickEventHandler callBackFunction;
		private object tag;

		internal object Tag
		{
			get { return tag; }
		}

		internal bool HasCallBackFunction
		{
			get { return callBackFunction != null; }
		}

		internal DetailsDoubleClickEventHandler CallBackFunction
		{
			get { return callBackFunction; }
		}

		internal Details PreNode
		{
			get { return preNode; }
			set { preNode = value; }
		}

		internal Details PostNode
		{
			get { return postNode; }
			set { postNode = value; }
		}

		/// <summary>
		/// Setting true clears the flag on every node reachable in both directions. Setting false
		/// touches only this node.
		/// </summary>
		internal bool Selected
		{
			get { return selected; }
			set
			{
				selected = value;
				if (selected)
				{
					Details d = preNode;
					while (d != null)
					{
						d.selected = false;
						d = d.preNode;
					}
					d = postNode;
					while (d != null)
					{
						d.selected = false;
						d = d.postNode;
					}
				}
			}
		}

		public GScaleIcon Icon
		{
			get { return icon; }
		}

		public string Text
		{
			get { return text; }
		}

		public Details(object tag, GScaleIcon icon, DetailsDoubleClickEventHandler callBackFunction, Color fillColor)
		{
			this.tag = tag;
			if (icon != null)
			{
				// The colour of the top-left pixel becomes the icon's transparent colour.
				this.icon = icon.MakeTransparent(icon.Bitmap.GetPixel(0, 0));
			}
			this.callBackFunction = callBackFunction;
			this.selected = false;
			this.fillColor = fillColor;
		}

		internal abstract int GetWidth(PaintEventArgs e);

		internal abstract int Paint(PaintEventArgs e, MdiForm window, DetailsDragItemHandler AddDragItemFunc);

		/// <summary>
		/// Fills only a selected row. It uses dark gray when the owning MdiForm is active and the
		/// row's fill colour otherwise, so the highlight fades when the window loses focus.
		/// </summary>
		protected void FillBackground(MdiForm window, Graphics g, Rectangle currentArea)
		{
			if (selected)
			{
				if (window != null && window.IsActive)
				{
					g.FillRectangle(Brushes.DarkGray, currentArea);
				}
				else {
					g.FillRectangle(new SolidBrush(fillColor), currentArea);
				}
			}
		}

		protected void DrawText(MdiForm window, Graphics g, string s, Font font, Brush unselectedBrush, Point textPosition)
		{
			if (selected && window != null && window.IsActive)
			{
				g.DrawString(s, font, Brushes.White, textPosition.X, textPosition.Y + 1);
			}
			else
			{
				g.DrawString(s, font, unselectedBrush, textPosition.X, textPosition.Y + 1);
			}
		}

		/// <summary>
		/// Moves the flag to the next node directly, without walking the chain as the Selected
		/// setter does.
		/// </summary>
		internal void SelectPostNode()
		{
			if (postNode != null)
			{
				selected = false;
				postNode.selected = true;
			}
		}

		internal void SelectPreNode()
		{
			if (preNode != null)
			{
				selected = false;
				preNode.selected = true;
			}
		}

	}
}
