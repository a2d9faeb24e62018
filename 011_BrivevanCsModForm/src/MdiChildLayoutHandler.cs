/*
 * Saves and restores the placement of one MDI child form as a semicolon-separated string. Reading
 * LayoutParam takes a snapshot of the live form as 18 fields. Assigning it parses a 14-, 15- or
 * 18-field string into the protected fields and leaves the form untouched. Update then copies
 * those stored values onto the form, detaching it from the main form's three dock strips and
 * re-adding it to one of them when it was strip-docked. CompareTo orders handlers by design index,
 * and other layout items by family.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
namespace Brivevan.Cs.Mod.Form {
	public class MdiChildLayoutHandler : ILayoutItem, IComparable<ILayoutItem> {
		private MdiMainForm mainform;
		protected MdiChildForm form;
		private ToolStripItemProvider itemProvider;
		/// <summary>
		/// These fields hold what LayoutParam's setter parsed (or their initial values) until
		/// Update copies them onto the form. They do not follow later changes made to the form
		/// itself.
		/// </summary>
		protected ScreenSide snappedside;
		protected bool snaptoscreen;
		protected bool stayontop;
		protected System.Windows.Forms.FormWindowState windowstate;
		protected bool hidetoolstrip;
		protected string visibleButtons;
		protected DockPosition dockposition;
		protected int designIndex;
		protected bool isChecked;
		protected bool dockStripped;
		protected bool dockstripSelected;
		protected string layoutIdentifier;
		protected LayoutFamily layoutFamily;
		public string LayoutIdentifier {
			get {
				return this.layoutIdentifier;
			}
		}
		public LayoutFamily LayoutFamily {
			get {
				return this.layoutFamily;
			}
		}
		/// <summary>
		/// The getter reads the live form, not the stored fields. Field order: dock position,
		/// design index, checked, left, top, width, height, snap side, snap flag, topmost, window
		/// state, hide toolstrip, show header, toolstrip text, dockable, dock-stripped, strip
		/// position, visible.
		/// </summary>
		public virtual string LayoutParam {
			get {
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				System.Drawing.Point desktopLocation = this.mainform.DesktopLocation;
				// The form's own dock position is written only when it is an MDI child, its menu
				// item is unchecked or it sits in a dock strip. Any other case, such as a checked
				// floating form, is recorded as Documents.
				if (this.form.IsMdiChild || (this.itemProvider != null && !this.itemProvider.Checked) || this.form.DockStripped) {
					stringBuilder.Append(this.form.DockPosition);
				}
				else {
					stringBuilder.Append(DockPosition.Documents);
				}
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.DesignIndex);
				stringBuilder.Append(";");
				// Without an item provider the checked field is always written as False.
				if (this.itemProvider != null) {
					stringBuilder.Append(this.itemProvider.Checked.ToString());
				}
				else {
					stringBuilder.Append(false.ToString());
				}
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.Left);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.Top);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.Width);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.Height);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.SnapToScreenSide);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.SnapToScreen);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.TopMost.ToString());
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.WindowState);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.HideToolStrip);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.ShowHeader);
				stringBuilder.Append(";");
				// The toolstrip's serialized button state is stored as a single field, and the
				// setter keeps it as raw text for Update to pass back to Deserialize.
				stringBuilder.Append(this.form.ToolStrip1.Serialize());
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.IsDockable);
				stringBuilder.Append(";");
				stringBuilder.Append(this.form.DockStripped.ToString());
				stringBuilder.Append(";");
				// A null range is written as -1, the value used when no strip position is known.
				if (this.form.DockstripRange != null) {
					stringBuilder.Append(this.form.DockstripRange.A);
				}
				else {
					stringBuilder.Append(-1);
				}
				stringBuilder.Append(";");
				// This last field is the form's Visible flag. The 18-field branch of the setter
				// reads this position into dockstripSelected.
				stringBuilder.Append(this.form.Visible.ToString());
				return stringBuilder.ToString();
			}
			set {
				System.Drawing.Point desktopLocation = this.mainform.DesktopLocation;
				// The width is the sum of all screen widths and the height is the tallest screen,
				// so the clamp below spans screens placed side by side.
				int screensWidth = 0;
				int screensHeight = 0;
				Screen[] allScreens = Screen.AllScreens;
				for (int i = 0; i < allScreens.Length; i++) {
					Screen screen = allScreens[i];
					screensWidth += screen.Bounds.Width;
					screensHeight = Math.Max(screensHeight, screen.Bounds.Height);
				}
				string[] fields = value.Split(new char[] {
					';'
				});
				// A 14-field string carries no dockable or dock-strip fields, so isdockable,
				// dockStripped, dockPos and dockstripSelected keep their current values.
				if (fields.Length == 14) {
					this.dockposition = (DockPosition)System.Enum.Parse(typeof(DockPosition), fields[0]);
					this.designIndex = int.Parse(fields[1]);
					this.isChecked = bool.Parse(fields[2]);
					// X is clamped into 0 to screensWidth - 50 and Y into 0 to screensHeight -
					// 100. With two 1920x1080 screens, X 5000 becomes 3790, Y -20 becomes 0 and Y
					// 2000 becomes 980.
					this.location.X = Math.Min(screensWidth - 50, Math.Max(0, int.Parse(fields[3])));
					this.location.Y = Math.Min(screensHeight - 100, Math.Max(0, int.Parse(fields[4])));
					// Width and height are taken as stored, with no clamping.
					this.size.Width = int.Parse(fields[5]);
					this.size.Height = int.Parse(fields[6]);
					this.snappedside = (ScreenSide)System.Enum.Parse(typeof(ScreenSide), fields[7]);
					this.snaptoscreen = bool.Parse(fields[8]);
					this.stayontop = bool.Parse(fields[9]);
					this.windowstate = (System.Windows.Forms.FormWindowState)System.Enum.Parse(typeof(System.Windows.Forms.FormWindowState), fields[10]);
					this.hidetoolstrip = bool.Parse(fields[11]);
					this.showheader = bool.Parse(fields[12]);
					this.visibleButtons = fields[13];
				}
				else if (fields.Length == 15) {
					this.dockposition = (DockPosition)System.Enum.Parse(typeof(DockPosition), fields[0]);
					this.designIndex = int.Parse(fields[1]);
					this.isChecked = bool.Parse(fields[2]);
					this.location.X = Math.Min(screensWidth - 50, Math.Max(0, int.Parse(fields[3])));
					this.location.Y = Math.Min(screensHeight - 100, Math.Max(0, int.Parse(fields[4])));
					this.size.Width = int.Parse(fields[5]);
					this.size.Height = int.Parse(fields[6]);
					this.snappedside = (ScreenSide)System.Enum.Parse(typeof(ScreenSide), fields[7]);
					this.snaptoscreen = bool.Parse(fields[8]);
					this.stayontop = bool.Parse(fields[9]);
					this.windowstate = (System.Windows.Forms.FormWindowState)System.Enum.Parse(typeof(System.Windows.Forms.FormWindowState), fields[10]);
					this.hidetoolstrip = bool.Parse(fields[11]);
					this.showheader = bool.Parse(fields[12]);
					this.visibleButtons = fields[13];
					this.isdockable = bool.Parse(fields[14]);
					this.dockStripped = false;
					this.dockPos = 0;
					this.dockstripSelected = false;
				}
				else if (fields.Length == 18) {
					this.dockposition = (DockPosition)System.Enum.Parse(typeof(DockPosition), fields[0]);
					this.designIndex = int.Parse(fields[1]);
					this.isChecked = bool.Parse(fields[2]);
					this.location.X = Math.Min(screensWidth - 50, Math.Max(0, int.Parse(fields[3])));
					this.location.Y = Math.Min(screensHeight - 100, Math.Max(0, int.Parse(fields[4])));
					this.size.Width = int.Parse(fields[5]);
					this.size.Height = int.Parse(fields[6]);
					this.snappedside = (ScreenSide)System.Enum.Parse(typeof(ScreenSide), fields[7]);
					this.snaptoscreen = bool.Parse(fields[8]);
					this.stayontop = bool.Parse(fields[9]);
					this.windowstate = (System.Windows.Forms.FormWindowState)System.Enum.Parse(typeof(System.Windows.Forms.FormWindowState), fields[10]);
					this.hidetoolstrip = bool.Parse(fields[11]);
					this.showheader = bool.Parse(fields[12]);
					this.visibleButtons = fields[13];
					this.isdockable = bool.Parse(fields[14]);
					this.dockStripped = bool.Parse(fields[15]);
					this.dockPos = int.Parse(fields[16]);
					this.dockstripSelected = bool.Parse(fields[17]);
				}
				else {
					// Any other field count only logs a warning, and no field changes. A malformed
					// value in an accepted count throws from int.Parse, bool.Parse or Enum.Parse,
					// and the fields assigned before it keep their new values.
					Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel("LayoutHandler", string.Format("LayoutParam. Settng wrong number of parameters. lemgth = {0}", fields.Length));
				}
			}
		}
		protected bool showheader = true;
		protected bool isdockable = true;
		protected System.Drawing.Size size = new System.Drawing.Size(100, 100);
		protected System.Drawing.Point location = new System.Drawing.Point(100, 100);
		/// <summary>
		/// -1 is the strip position used until a 18-field string supplies one or a 15-field string
		/// resets it to 0.
		/// </summary>
		protected int dockPos = -1;
		public MdiChildLayoutHandler(ToolStripItemProvider itemProvider, MdiChildForm form, MdiMainForm mainform, string layoutIdentifier) {
			this.itemProvider = itemProvider;
			this.form = form;
			this.layoutIdentifier = layoutIdentifier;
			this.layoutFamily = LayoutFamily.Form;
			// Starting from the form's current flag means a 14-field string leaves the form's
			// dockable setting as it was when Update runs.
			this.isdockable = form.IsDockable;
			this.mainform = mainform;
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel("LayoutHandler", "MdiChildLayoutHandler. Child form = " + form.Name + ", main form = " + mainform.Name + ", layoutIdentifier = " + layoutIdentifier);
		}
		/// <summary>
		/// Two handlers of this type compare by design index, so 2 sorts before 5. Items of the
		/// same family but another type are ordered by their types' hash codes. Items of different
		/// families are ordered by LayoutFamily.
		/// </summary>
		public int CompareTo(ILayoutItem o) {
			int result;
			if (o is MdiChildLayoutHandler) {
				MdiChildLayoutHandler mdiChildLayoutHandler = o as MdiChildLayoutHandler;
				result = this.designIndex.CompareTo(mdiChildLayoutHandler.designIndex);
			}
			else {
				if (this.layoutFamily.Equals(o.LayoutFamily)) {
					result = this.GetType().GetHashCode().CompareTo(o.GetType().GetHashCode());
				}
				else {
					result = this.layoutFamily.CompareTo(o.LayoutFamily);
				}
			}
			return result;
		}
		/// <summary>
		/// Only the checked state is reset. Position, size and dock fields keep their values.
		/// </summary>
		public void SetDefaultValues() {
			this.isChecked = false;
		}
		private delegate void update();
		/// <summary>
		/// Called off the UI thread, it queues itself on the form with BeginInvoke and returns
		/// before anything is applied.
		/// </summary>
		public virtual void Update() {
			if (this.form.InvokeRequired) {
				this.form.BeginInvoke(new MdiChildLayoutHandler.update(this.Update));
			}
			else {
				this.form.WindowState = this.windowstate;
				this.form.SnapToScreenSide = this.snappedside;
				this.form.SnapToScreen = this.snaptoscreen;
				this.form.TopMost = this.stayontop;
				this.form.HideToolStrip = this.hidetoolstrip;
				this.form.ShowHeader = this.showheader;
				this.form.DockPosition = this.dockposition;
				this.form.DesignIndex = this.designIndex;
				this.form.IsDockable = this.isdockable;
				// The form is detached from all three strips first, so a form moved between strips
				// is not left in its old one. Only the strip-docked branch below adds it back.
				this.mainform.DockStripBottom.DetachForm(this.form);
				this.mainform.DockStripRight.DetachForm(this.form);
				this.mainform.DockStripLeft.DetachForm(this.form);
				// The strip range is set to a single point at the stored position, -1 unless a 15-
				// or 18-field string changed it.
				this.form.DockstripRange = new Range(this.dockPos, this.dockPos);
				if (this.dockposition == DockPosition.Documents) {
					if (this.itemProvider != null) {
						this.itemProvider.Checked = this.isChecked;
					}
					this.form.Size = this.size;
					this.form.Location = this.location;
				}
				else {
					// For a strip-docked form, MdiParent is cleared before the form is added to
					// the strip that matches its dock position. The form is selected there only
					// when dockstripSelected was stored.
					if (this.dockStripped) {
						if (this.itemProvider != null) {
							this.itemProvider.Checked = this.isChecked;
						}
						this.form.Size = this.size;
						this.form.Location = this.location;
						this.form.MdiParent = null;
						switch (this.dockposition) {
						case DockPosition.BottomStrip:
							this.mainform.DockStripBottom.Add(this.form);
							if (this.dockstripSelected) {
								this.mainform.DockStripBottom.SelectForm(this.form);
							}
							break;
						case DockPosition.RightStrip:
							this.mainform.DockStripRight.Add(this.form);
							if (this.dockstripSelected) {
								this.mainform.DockStripRight.SelectForm(this.form);
							}
							break;
						case DockPosition.LeftStrip:
							this.mainform.DockStripLeft.Add(this.form);
							if (this.dockstripSelected) {
								this.mainform.DockStripLeft.SelectForm(this.form);
							}
							break;
						}
					}
					else {
						this.form.Size = this.size;
						this.form.Location = this.location;
						if (this.itemProvider != null) {
							this.itemProvider.Checked = this.isChecked;
						}
					}
				}
				// The toolstrip's buttons are restored last, from the raw text kept by the setter.
				this.form.ToolStrip1.Deserialize(this.visibleButtons);
			}
		}
	}
}
