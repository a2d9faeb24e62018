using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// One layout of the main form's content area: the view containers that docked windows go
	/// into, by their DockPosition. The main form shows one view at a time (MdiMainForm.View).
	/// </summary>
	public class MdiView : ViewSplitter {
		public MdiView(MdiForm parentForm)
			: base(null, parentForm) {
		}

		/// <summary>
		/// Splitter positions, as a layout gives them after its windows' own sizes: they become the
		/// view's share of its room too, so the columns keep them when the view lays itself out
		/// again (a window joins or leaves a column, or the view is shown again), and the docked
		/// windows fill their containers again.
		/// </summary>
		public override int[] DesignablesSizes {
			get { return base.DesignablesSizes; }
			set {
				base.DesignablesSizes = value;
				DesignRelations = null;
				foreach (ViewContainer container in GetViewContainers())
					container.Design();
			}
		}

		/// <summary>
		/// The visible windows docked in this view, container by container.
		/// </summary>
		public IEnumerable<MdiForm> Forms {
			get { return GetViewContainers().SelectMany(c => c.Designables.OfType<MdiForm>()).Where(f => f.Visible); }
		}

		/// <summary>
		/// The window after the active one, for Ctrl+Tab; the first one when none is active.
		/// </summary>
		public MdiForm NextTabForm {
			get { return TabForm(1); }
		}

		public MdiForm PreTabForm {
			get { return TabForm(-1); }
		}

		private MdiForm TabForm(int step) {
			List<MdiForm> forms = Forms.ToList();
			if (forms.Count == 0)
				return null;
			int active = forms.FindIndex(f => f.IsActive);
			if (active < 0)
				return step > 0 ? forms[0] : forms[forms.Count - 1];
			return forms[(active + step + forms.Count) % forms.Count];
		}
	}
}
