/*
 * Lays a docking view over the MDI parent's child area and lets a dragged MDI child be dropped
 * into one of the view's containers. While a child is dragged over the parent, the view works out
 * the container, rectangle and insert index under the mouse and outlines that rectangle with a
 * separate TargetAreaForm. Leaving the area clears this target. The Before add and remove events
 * suspend the parent control's layout, and the matching Added and Removed handlers resume it after
 * placing or removing the form. The view stays inset by Margin pixels inside the parent control
 * whenever that control resizes or moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using View = Brivevan.Cs.Lib.Windows.Forms.View;
namespace Brivevan.Cs.Mod.Form {
	public class MdiFormView : View {
		private Rectangle targetRectangle;
		private ViewContainer targetContainer;
		private int targetIndex;
		/// <summary>
		/// Gap in pixels kept between the view and each edge of the parent control. Setting Margin
		/// re-applies the layout at once.
		/// </summary>
		private int margin = 1;
		private TargetAreaForm targetAreaForm;
		public int Margin {
			get {
				return this.margin;
			}
			set {
				this.margin = value;
				this.SetLocationAndSize();
			}
		}
		/// <summary>
		/// LocationChanged shares the resize handler, so a move also re-fits the view.
		/// </summary>
		public MdiFormView(MdiForm mdiParent) : base(mdiParent.MdiChildrenControl, null) {
			mdiParent.MdiChildOver += new MdiFormEventHandler(this.parent_MdiChildOver);
			mdiParent.MdiChildLeave += new MdiFormEventHandler(this.parent_MdiChildLeave);
			mdiParent.BeforeMdiChildAdd += new EventHandler(this.mdiParent_BeforeMdiChildAdd);
			mdiParent.BeforeMdiChildRemove += new EventHandler(this.mdiParent_BeforeMdiChildRemove);
			mdiParent.MdiChildAdded += new MdiFormEventHandler(this.parent_MdiChildAdded);
			mdiParent.MdiChildRemoved += new MdiFormEventHandler(this.parent_MdiChildRemoved);
			this.SetLocationAndSize();
			base.ParentControl.Resize += new EventHandler(this.ParentControl_Resize);
			base.ParentControl.LocationChanged += new EventHandler(this.ParentControl_Resize);
			this.targetAreaForm = new TargetAreaForm();
			this.HideTargetBorders();
		}
		private void ParentControl_Resize(object sender, EventArgs e) {
			this.SetLocationAndSize();
		}
		private void parent_MdiChildOver(object sender, MdiFormEventArgs e) {
			Point point = base.ParentControl.PointToClient(e.MousePosition);
			// The target is looked up again only when there is none or the mouse has left the
			// current target rectangle. This avoids a container search on every move inside the
			// same rectangle.
			if (!(this.targetRectangle != Rectangle.Empty) || !this.targetRectangle.Contains(point)) {
				base.LocateTarget(point, new Rectangle(base.Location, base.Size), out this.targetContainer, out this.targetRectangle, out this.targetIndex);
				this.ShowTargetBorders();
			}
		}
		private void ShowTargetBorders() {
			if (this.targetRectangle != Rectangle.Empty) {
				Point location = base.ParentControl.PointToScreen(this.targetRectangle.Location);
				// Moves and shows the frame only on a real change or while it is hidden, which keeps
				// it from flickering on every mouse move.
				if (location != this.targetAreaForm.Location || this.targetAreaForm.Size != this.targetRectangle.Size || !this.targetAreaForm.Visible) {
					this.targetAreaForm.Location = location;
					this.targetAreaForm.Size = this.targetRectangle.Size;
					this.targetAreaForm.BringToFront();
					this.targetAreaForm.Show();
				}
			}
		}
		private void HideTargetBorders() {
			this.targetAreaForm.Hide();
		}
		/// <summary>
		/// Clearing the target here makes a later drop fall back to the form's own dock position
		/// and design index.
		/// </summary>
		private void parent_MdiChildLeave(object sender, MdiFormEventArgs e) {
			this.targetContainer = null;
			this.targetRectangle = Rectangle.Empty;
			this.targetIndex = -1;
			this.HideTargetBorders();
		}
		private void mdiParent_BeforeMdiChildAdd(object sender, EventArgs e) {
			base.ParentControl.SuspendLayout();
		}
		/// <summary>
		/// The child is hidden while it is placed. Its location is set to the drop point in client
		/// coordinates, and the old location is kept so it can be restored.
		/// </summary>
		private void parent_MdiChildAdded(object sender, MdiFormEventArgs e) {
			MdiForm mdiForm = e.MdiChild;
			mdiForm.Hide();
			Point point = new Point(mdiForm.Location.X, mdiForm.Location.Y);
			mdiForm.Location = base.ParentControl.PointToClient(e.MousePosition);
			if (this.AddFormToContainer(mdiForm)) {
				mdiForm.Resizeable = false;
			}
			else {
				mdiForm.MdiParent = null;
				mdiForm.Location = new Point(point.X, point.Y);
			}
			mdiForm.Show();
			base.ParentControl.ResumeLayout(true);
		}
		private void mdiParent_BeforeMdiChildRemove(object sender, EventArgs e) {
			base.ParentControl.SuspendLayout();
		}
		private void parent_MdiChildRemoved(object sender, MdiFormEventArgs e) {
			MdiForm form = e.MdiChild;
			form.Resizeable = true;
			this.RemoveFormFromContainer(form);
			base.ParentControl.ResumeLayout(true);
		}
		/// <summary>
		/// With a target from a drag, the form is inserted at the target index and takes that
		/// container's dock position. With no target, only an MdiChildForm can be placed: the
		/// container comes from its DockPosition and the index from its DesignIndex. Otherwise, or
		/// if the container refuses the form, the result is false.
		/// </summary>
		private bool AddFormToContainer(MdiForm form) {
			bool result;
			if (this.targetContainer != null) {
				if (this.targetContainer.AddDesignable(form, this.targetIndex)) {
					if (form is MdiChildForm) {
						(form as MdiChildForm).DockPosition = this.targetContainer.DockPosition;
					}
					result = true;
					return result;
				}
			}
			else {
				if (form is MdiChildForm) {
					MdiChildForm mdiChildForm = form as MdiChildForm;
					ViewContainer viewContainer = base.GetViewContainer(mdiChildForm.DockPosition);
					if (viewContainer != null && viewContainer.AddDesignable(mdiChildForm, mdiChildForm.DesignIndex)) {
						if (form is MdiChildForm) {
							(form as MdiChildForm).DockPosition = viewContainer.DockPosition;
						}
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}
		/// <summary>
		/// The search stops at the first container that reports it removed the form.
		/// </summary>
		private void RemoveFormFromContainer(MdiForm form) {
			foreach (ViewContainer current in base.GetViewContainers()) {
				if (current.RemoveDesignable(form)) {
					break;
				}
			}
		}
		/// <summary>
		/// Each edge is moved by the difference from its wanted value. With a parent 800 wide,
		/// margin 1 and a view 700 wide at X 0, the left edge moves by 1 and the right by 98. A
		/// change is skipped if it would take the width below the minimum, or the height to the
		/// minimum or lower.
		/// </summary>
		private void SetLocationAndSize() {
			MdiForm mdiForm = base.ParentControl.FindForm() as MdiForm;
			// Nothing is resized while the enclosing MdiForm is minimized. A parent that is not an
			// MdiForm is always resized.
			if (!(mdiForm != null) || mdiForm.WindowState != FormWindowState.Minimized) {
				int left = this.margin;
				if (left - base.Location.X != 0) {
					this.AddToLeft(left - base.Location.X);
				}
				int top = this.margin;
				if (top - base.Location.Y != 0) {
					this.AddToTop(top - base.Location.Y);
				}
				int width = base.ParentControl.Width - 2 * this.margin;
				if (width - base.Size.Width != 0) {
					int widthChange = width - base.Size.Width;
					if (base.Size.Width + widthChange >= this.MinimumSize.Width) {
						this.AddToRight(widthChange);
					}
				}
				int height = base.ParentControl.Height - 2 * this.margin;
				if (height - base.Size.Height != 0) {
					int heightChange = height - base.Size.Height;
					if (base.Size.Height + heightChange > this.MinimumSize.Height) {
						this.AddToBottom(heightChange);
					}
				}
			}
		}
	}
}
