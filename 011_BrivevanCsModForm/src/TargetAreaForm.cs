using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// The half transparent frame shown where a dragged window would dock.
	/// </summary>
	public class TargetAreaForm : System.Windows.Forms.Form {
		public TargetAreaForm() {
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			BackColor = Color.CornflowerBlue;
			Opacity = 0.4;
		}

		protected override bool ShowWithoutActivation {
			get { return true; }
		}
	}
}
