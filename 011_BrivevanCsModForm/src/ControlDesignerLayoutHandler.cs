using System;
using System.Globalization;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// Keeps the splitter positions (DesignablesSizes) of a designer in a layout, as numbers
	/// separated by commas. They are applied after the windows are docked.
	/// </summary>
	public class ControlDesignerLayoutHandler : ILayoutItem {
		private readonly ControlDesigner<IDesignable> designer;
		private readonly string layoutIdentifier;
		private readonly LayoutFamily layoutFamily;
		private int[] sizes;

		public ControlDesignerLayoutHandler(ControlDesigner<IDesignable> designer, string layoutIdentifier)
			: this(designer, layoutIdentifier, LayoutFamily.Third) {
		}

		public ControlDesignerLayoutHandler(ControlDesigner<IDesignable> designer, string layoutIdentifier, LayoutFamily layoutFamily) {
			this.designer = designer;
			this.layoutIdentifier = layoutIdentifier;
			this.layoutFamily = layoutFamily;
		}

		public string LayoutIdentifier {
			get { return layoutIdentifier; }
		}

		public LayoutFamily LayoutFamily {
			get { return layoutFamily; }
		}

		public string LayoutParam {
			get { return string.Join(",", designer.DesignablesSizes.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray()); }
			set { sizes = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray(); }
		}

		public void SetDefaultValues() {
			sizes = null;
		}

		/// <summary>
		/// Applies the stored sizes; the designer ignores a count that does not fit its splitters.
		/// </summary>
		public void Update() {
			if (sizes != null)
				designer.DesignablesSizes = sizes;
		}

		public int CompareTo(ILayoutItem other) {
			if (layoutFamily.Equals(other.LayoutFamily))
				return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
			return layoutFamily.CompareTo(other.LayoutFamily);
		}
	}

	/// <summary>
	/// Keeps how a designer shares its room among its children (DesignRelations, in percent).
	/// </summary>
	public class ControlDesignerLayoutSizeModifier : ILayoutItem {
		private readonly ControlDesigner<IDesignable> designer;
		private readonly string layoutIdentifier;
		private double[] relations;

		public ControlDesignerLayoutSizeModifier(ControlDesigner<IDesignable> designer, string layoutIdentifier) {
			this.designer = designer;
			this.layoutIdentifier = layoutIdentifier;
		}

		public string LayoutIdentifier {
			get { return layoutIdentifier; }
		}

		public LayoutFamily LayoutFamily {
			get { return LayoutFamily.Third; }
		}

		public string LayoutParam {
			get { return string.Join(";", (designer.DesignRelations ?? new double[0]).Select(d => d.ToString(CultureInfo.InvariantCulture)).ToArray()); }
			set { relations = value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray(); }
		}

		public void SetDefaultValues() {
			relations = null;
		}

		public void Update() {
			if (relations != null)
				designer.DesignRelations = relations;
		}

		public int CompareTo(ILayoutItem other) {
			if (LayoutFamily.Equals(other.LayoutFamily))
				return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
			return LayoutFamily.CompareTo(other.LayoutFamily);
		}
	}

	/// <summary>
	/// The layout of a child window that has no menu item of its own.
	/// </summary>
	public class MdiChildNonComponentLayoutHandler : MdiChildLayoutHandler {
		public MdiChildNonComponentLayoutHandler(MdiChildForm form, MdiMainForm mainform, string layoutIdentifier)
			: base(null, form, mainform, layoutIdentifier) {
		}
	}
}
