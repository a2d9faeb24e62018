using System;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// A floating window that holds docked windows side by side. It is made when a window is
	/// dropped on another floating one, and closes when its last window leaves.
	/// </summary>
	public class MdiCarrierForm : MdiForm {
		private readonly Panel content = new Panel();

		public MdiCarrierForm() {
			Controls.Add(content);
			MdiChildrenControl = content;
			MdiFormView view = new MdiFormView(this);
			view.AddDesignable(new ViewContainer(view, this, DockPosition.Center));
			MdiFormSizeUpdated += (s, e) => ArrangeContent();
			ArrangeContent();
		}

		/// <summary>
		/// Every window docks into the carrier's one container.
		/// </summary>
		public override void DockMdiForm(MdiForm mdiChild) {
			MdiChildForm child = mdiChild as MdiChildForm;
			if (child != null)
				child.DockPosition = DockPosition.Center;
			base.DockMdiForm(mdiChild);
		}

		protected override void OnMdiChildRemoved(MdiFormEventArgs e) {
			base.OnMdiChildRemoved(e);
			if (!content.Controls.OfType<MdiForm>().Any())
				BeginInvoke(new MethodInvoker(Close));
		}

		private void ArrangeContent() {
			int inset = BorderWidth + BorderPadding;
			int top = inset + (ShowHeader ? HeaderHeight : 0);
			content.SetBounds(inset, top, Math.Max(0, Width - 2 * inset), Math.Max(0, Height - top - inset));
		}
	}
}
