using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// A strip on the left, right or bottom edge of the main form holding pinned windows as tabs.
	/// A click on a tab slides its window out beside the strip (or hides it again), a double click
	/// docks it back, and a drag moves the tab unless MovementLocked. The strip takes no room
	/// while it holds no window.
	/// </summary>
	public class DockStrip : Control {
		const int TabThickness = 22;

		private readonly MdiMainForm mainForm;
		private readonly DockPosition side;
		private readonly List<MdiChildForm> forms = new List<MdiChildForm>();
		private MdiChildForm hover;
		private MdiChildForm dragged;

		public event EventHandler FormsChanged;

		public DockStrip(MdiMainForm mainForm, DockPosition side) {
			this.mainForm = mainForm;
			this.side = side;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			TabBackColor = Color.Gainsboro;
			TabFrameColor = Color.Gray;
			TabHoverColor = Color.LightSteelBlue;
		}

		public Color TabBackColor { get; set; }
		public Color TabFrameColor { get; set; }
		public Color TabHoverColor { get; set; }
		public bool MovementLocked { get; set; }

		/// <summary>
		/// LeftStrip, RightStrip or BottomStrip.
		/// </summary>
		public DockPosition Side {
			get { return side; }
		}

		public IEnumerable<MdiChildForm> Forms {
			get { return forms.ToArray(); }
		}

		public int Thickness {
			get { return forms.Count > 0 ? TabThickness : 0; }
		}

		private bool Vertical {
			get { return side != DockPosition.BottomStrip; }
		}

		/// <summary>
		/// Pins form: it becomes a hidden tab, placed by its saved DockstripRange when it has one.
		/// </summary>
		public void Add(MdiChildForm form) {
			if (forms.Contains(form))
				return;
			int index = forms.Count;
			if (form.DockstripRange != null && form.DockstripRange.A >= 0)
				index = forms.FindIndex(f => f.DockstripRange == null || f.DockstripRange.A > form.DockstripRange.A);
			forms.Insert(index < 0 ? forms.Count : index, form);
			form.DockPosition = side;
			form.DockStripped = true;
			form.Hide();
			if (form.DockStripPainter != null)
				form.DockStripPainter.Changed += Painter_Changed;
			form.TextChanged += Painter_Changed;
			OnFormsChanged();
		}

		/// <summary>
		/// Unpins form if it is on this strip.
		/// </summary>
		public void DetachForm(MdiChildForm form) {
			if (!forms.Remove(form))
				return;
			if (form.DockStripPainter != null)
				form.DockStripPainter.Changed -= Painter_Changed;
			form.TextChanged -= Painter_Changed;
			form.DockStripped = false;
			if (hover == form)
				hover = null;
			OnFormsChanged();
		}

		public void Clear() {
			foreach (MdiChildForm form in forms.ToArray()) {
				form.Hide();
				DetachForm(form);
			}
		}

		/// <summary>
		/// Shows form beside the strip, over the content area, and hides the other windows of
		/// the strip.
		/// </summary>
		public void SelectForm(MdiChildForm form) {
			if (!forms.Contains(form))
				return;
			foreach (MdiChildForm other in forms)
				if (other != form && other.Visible)
					other.Hide();
			Control content = mainForm.MdiChildrenControl;
			Rectangle area = content.RectangleToScreen(content.ClientRectangle);
			Size size = new Size(Math.Min(form.Width, area.Width), Math.Min(form.Height, area.Height));
			if (side == DockPosition.LeftStrip)
				form.Bounds = new Rectangle(area.Left, area.Top, size.Width, area.Height);
			else if (side == DockPosition.RightStrip)
				form.Bounds = new Rectangle(area.Right - size.Width, area.Top, size.Width, area.Height);
			else
				form.Bounds = new Rectangle(area.Left, area.Bottom - size.Height, area.Width, size.Height);
			form.Owner = mainForm;
			form.Show();
			form.Activate();
		}

		private void Painter_Changed(object sender, EventArgs e) {
			if (InvokeRequired && IsHandleCreated)
				BeginInvoke(new MethodInvoker(Invalidate));
			else
				Invalidate();
		}

		private void OnFormsChanged() {
			ArrangeTabs();
			FormsChanged?.Invoke(this, EventArgs.Empty);
			Invalidate();
		}

		/// <summary>
		/// Gives each tab the length of its title and keeps it in the form's DockstripRange.
		/// </summary>
		private void ArrangeTabs() {
			int position = 0;
			foreach (MdiChildForm form in forms) {
				int length = TextRenderer.MeasureText(form.Text ?? "", Font).Width + 16;
				form.DockstripRange = new Range(position, position + length);
				position += length + 2;
			}
		}

		private Rectangle TabBounds(MdiChildForm form) {
			Range r = form.DockstripRange;
			return Vertical ? new Rectangle(0, r.A, Width - 1, r.B - r.A) : new Rectangle(r.A, 0, r.B - r.A, Height - 1);
		}

		private MdiChildForm TabAt(Point p) {
			return forms.FirstOrDefault(f => TabBounds(f).Contains(p));
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			if (Vertical)
				format.FormatFlags = StringFormatFlags.DirectionVertical;
			using (Pen frame = new Pen(TabFrameColor))
			using (Brush text = new SolidBrush(ForeColor))
				foreach (MdiChildForm form in forms) {
					Rectangle tab = TabBounds(form);
					(form.DockStripPainter ?? DockStripPainters.DockStripPainter.Plain).PaintTab(e.Graphics, tab, form == hover ? TabHoverColor : TabBackColor);
					e.Graphics.DrawRectangle(frame, tab);
					e.Graphics.DrawString(form.Text, Font, text, tab, format);
				}
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			dragged = TabAt(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			MdiChildForm over = TabAt(e.Location);
			if (dragged != null && over != null && over != dragged && !MovementLocked && e.Button == MouseButtons.Left) {
				int to = forms.IndexOf(over);
				forms.Remove(dragged);
				forms.Insert(to, dragged);
				ArrangeTabs();
			}
			if (over != hover || dragged != null) {
				hover = over;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			hover = null;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			dragged = null;
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			MdiChildForm form = TabAt(e.Location);
			if (form == null || e.Button != MouseButtons.Left)
				return;
			if (form.Visible)
				form.Hide();
			else
				SelectForm(form);
		}

		/// <summary>
		/// A double click docks the window back into the main form.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);
			MdiChildForm form = TabAt(e.Location);
			if (form != null)
				mainForm.Unpin(form);
		}
	}
}
