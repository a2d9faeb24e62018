/*
 * A docked or floating child window. It builds a frame with a toolstrip panel (panel2) above a
 * content panel (panel1), and UpdateMdiFormSizes lays them out again whenever the size, header,
 * toolstrip or style changes. The constructor adds close, maximize, minimize and pin header
 * buttons and wires activation, parent, handle and key events. When no header is shown, activation
 * changes are shown by fading the border on thread-pool workers. Those workers pass each step back
 * through BeginInvoke and stop on the shared abort and closing flags. The dockStripped state
 * blocks docking, reparenting and maximizing, disables the header buttons and switches to fixed
 * colors. A close by the user becomes a hide plus CloseClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Form {
	public class MdiChildForm : MdiForm {
		/// <summary>
		/// Source tag passed to every Log call in this class.
		/// </summary>
		const string logId = "MdiChildForm";

		/// <summary>
		/// Area below the header and toolstrip; UpdateMdiFormSizes stretches it to fill the rest of
		/// the frame, and it is protected so derived forms can reach it.
		/// </summary>
		protected Panel panel1;
		/// <summary>
		/// Host of toolStrip1; its visibility is reassigned from ToolStripIsVisible on every layout
		/// pass.
		/// </summary>
		private Panel panel2;
		private CustomizableToolStrip toolStrip1;

		/// <summary>
		/// Kept as fields so SetMaximizeIcon and SetPinIcon can switch a button between its two
		/// images later.
		/// </summary>
		Bitmap closebitmap;
		Bitmap minimizebitmap;
		Bitmap restorebitmap;
		Bitmap maximizebitmap;
		Bitmap pinbitmap;
		Bitmap pinnedbitmap;

		MdiFormHeaderButton close;
		MdiFormHeaderButton minimize;
		MdiFormHeaderButton maximize;
		MdiFormHeaderButton pin;

		/// <summary>
		/// Delegate created once in the constructor and reused by InvokeSetColor for each
		/// BeginInvoke of a fade step.
		/// </summary>
		SetBorderColorDel setCol;

		/// <summary>
		/// Undocked borders start black; docked active and inactive both start at gray 180.
		/// </summary>
		Color mdichildbordercolorundocked = Color.FromArgb(0, 0, 0);
		Color mdichildbordercolordockedactive = Color.FromArgb(180, 180, 180);
		Color mdichildbordercolordockedinactive = Color.FromArgb(180, 180, 180);

		/// <summary>
		/// UpdateBorderWidth picks one of these three widths; changing them has no effect until
		/// UpdateBorderWidth runs on the next parent change or DockStripped assignment.
		/// </summary>
		int mdichildborderwidthdocked = 1;
		int mdichildborderwidthundocked = 2;
		int mdiChildBorderWidthDockStripped = 2;

		public event EventHandler ToolstripVisibilityChanged;

		[Category("MdiForm"), DefaultValue(false)]
		public virtual bool HideToolStrip {
			get { return toolStrip1.HideToolStrip; }
			// Raises the event before the layout pass, so handlers run before panel2 and panel1
			// have moved.
			set {
				toolStrip1.HideToolStrip = value;
				OnToolstripVisibilityChanged();
				UpdateMdiFormSizes();
			}
		}

		protected void OnToolstripVisibilityChanged() {
			if (ToolstripVisibilityChanged != null)
				ToolstripVisibilityChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Any exception from the toolstrip is logged and treated as hidden, so layout then hides
		/// panel2 and gives panel1 the full height.
		/// </summary>
		public virtual bool ToolStripIsVisible {
			get {
				try {
					return toolStrip1.ToolStripIsVisible;
				}
				catch (Exception ex) {
					Log.LogExceptionLowLevel(logId, "ToolStripIsVisible: Failed", ex);
				}
				return false;
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "0;0;0;")]
		public Color MdiChildBorderColorUndocked {
			get { return mdichildbordercolorundocked; }
			// Each color setter reapplies header and border colors at once; which stored color is
			// shown depends on IsActive, IsMdiChild and dockStripped.
			set {
				mdichildbordercolorundocked = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "0;0;0;")]
		public Color MdiChildBorderColorDockedActive {
			get { return mdichildbordercolordockedactive; }
			set {
				mdichildbordercolordockedactive = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "180;180;180;")]
		public Color MdiChildBorderColorDockedInActive {
			get { return mdichildbordercolordockedinactive; }
			set {
				mdichildbordercolordockedinactive = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "180;180;180;")]
		public virtual Color ToolStripBackColor {
			get { return toolStrip1.BackColor; }
			set { toolStrip1.BackColor = value; }
		}

		[Category("MdiForm"), DefaultValue(1)]
		public int MdiChildBorderWidthDocked {
			get { return mdichildborderwidthdocked; }
			set { mdichildborderwidthdocked = value; }
		}

		[Category("MdiForm"), DefaultValue(2)]
		public int MdiChildBorderWidthUndocked {
			get { return mdichildborderwidthundocked; }
			set { mdichildborderwidthundocked = value; }
		}

		public int MdiChildBorderWidthDockStripped {
			get { return mdiChildBorderWidthDockStripped; }
			set { mdiChildBorderWidthDockStripped = value; }
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "255;255;255;")]
		public Color HeaderActiveForeColor {
			get { return headeractiveforecolor; }
			set {
				headeractiveforecolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "255;255;255;")]
		public Color HeaderInActiveForeColor {
			get { return headerinactiveforecolor; }
			set {
				headerinactiveforecolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "0;0;0;")]
		public Color HeaderActiveDarkBackColor {
			get { return headeractivedarkbackcolor; }
			set {
				headeractivedarkbackcolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "50;50;50;")]
		public Color HeaderInActiveDarkBackColor {
			get { return headerinactivedarkbackcolor; }
			set {
				headerinactivedarkbackcolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "150;150;150;")]
		public Color HeaderActiveLightBackColor {
			get { return headeractivelightbackcolor; }
			set {
				headeractivelightbackcolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		[Category("MdiForm"), DefaultValue(typeof(Color), "150;150;150;")]
		public Color HeaderInActiveLightBackColor {
			get { return headerinactivelightbackcolor; }
			set {
				headerinactivelightbackcolor = value;
				UpdateHeaderAndBorderColors();
			}
		}

		//for MdiForm stripping.
		//length until next striped MdiForm (internal only)
		internal Range DockstripRange {
			get { return dockstripRange; }
			set { dockstripRange = value; }
		}

		//tells whether form is striped in form of MdiTabs
		bool dockStripped = false;
		/// <summary>
		/// Flags shared between the UI thread and the fade workers: the activation handlers set one
		/// abort flag and clear the other, and a running fade loop checks its abort flag and
		/// closing before each step.
		/// </summary>
		bool abortFadeInactive = false, abortFadeActive = false, closing = false;
		delegate void AbortFadeInactiveDelegate();
		delegate void AbortFadeActiveDelegate();
		/// <summary>
		/// Starts as (-1, -1) until something assigns DockstripRange.
		/// </summary>
		Range dockstripRange = new Range(-1, -1);

		//shortcut string that should be shown at MdiTabstrip (if striped)
		string shortcutString = "";
		public string ShortcutString {
			get { return shortcutString; }
			set { shortcutString = value; }
		}

		public virtual DockStripPainters.DockStripPainter DockStripPainter {
			// The base version always answers Plain; it is virtual so a derived form can supply
			// another painter.
			get { return DockStripPainters.DockStripPainter.Plain; }
		}

		DockPosition dockPosition;
		[Category("MdiForm"), DefaultValue(typeof(DockPosition), "Center")]
		public DockPosition DockPosition {
			get {
				return dockPosition;
			}
			set { dockPosition = value; }
		}

		[Category("MdiForm"), DefaultValue(true)]
		public bool HandleEscape {
			get {
				return handleEscape;
			}
			set {
				handleEscape = value;
			}
		}

		[Category("MdiForm"), DefaultValue(true)]
		public bool CloseButton {
			get {
				return close.Enabled;
			}
			set {
				close.Enabled = value;
				closePermitted = value;
			}
		}

		[Category("MdiForm"), DefaultValue(true)]
		public bool MinimizeButton {
			get {
				return minimize.Enabled;
			}
			set {
				minimize.Enabled = value;
				this.MinimizeBox = value;
				minimizePermitted = value;
			}
		}

		[Category("MdiForm"), DefaultValue(true)]
		public bool MaximizeButton {
			get {
				return maximize.Enabled;
			}
			// Turns ControlBox off whatever value is assigned.
			set {
				maximize.Enabled = value;
				this.MaximizeBox = value;
				this.ControlBox = false;
				maximizePermitted = value;
			}
		}

		Color dockStrippedHeaderBackDarkColor = Color.LightSteelBlue;
		public Color DockStrippedHeaderBackDarkColor {
			get { return dockStrippedHeaderBackDarkColor; }
			set { dockStrippedHeaderBackDarkColor = value; }
		}
		Color dockStrippedHeaderBackLightColor = Color.LightSteelBlue;
		public Color DockStrippedHeaderBackLightColor {
			get { return dockStrippedHeaderBackLightColor; }
			set { dockStrippedHeaderBackLightColor = value; }
		}
		Color dockStrippedHeaderForeColor = Color.Black;
		public Color DockStrippedHeaderForeColor {
			get { return dockStrippedHeaderForeColor; }
			set { dockStrippedHeaderForeColor = value; }
		}
		Color dockStrippedBorderColor = Color.CornflowerBlue;
		public Color DockStrippedBorderColor {
			get { return dockStrippedBorderColor; }
			set { dockStrippedBorderColor = value; }
		}

		bool handleEscape = true;
		bool closePermitted = true;
		bool minimizePermitted = true;
		bool maximizePermitted = true;

		/// <summary>
		/// Write-only switch shared by all instances; UpdateFormStyle enables the pin button only
		/// while it is true.
		/// </summary>
		static bool dockStripEnabled = false;
		public static bool DockStripEnabled {
			set { dockStripEnabled = value; }
		}

		public delegate void FormEventHandler(MdiChildForm form);

		//a new instance of MdiChildForm
		public static event FormEventHandler FormAdded;

		public Bitmap CloseBitmap {
			// Each bitmap setter updates the button image and then calls FormHeader.Arrange.
			set {
				closebitmap = value;
				close.setBitmap(value);
				FormHeader.Arrange();
			}
		}

		public Bitmap MinimizeBitmap {
			set {
				minimizebitmap = value;
				minimize.setBitmap(value);
				FormHeader.Arrange();
			}
		}

		public Bitmap RestoreBitmap {
			// Goes through SetMaximizeIcon, so a new restore image appears only while the form is
			// maximized.
			set {
				restorebitmap = value;
				SetMaximizeIcon();
				FormHeader.Arrange();
			}
		}

		public Bitmap MaximizeBitmap {
			set {
				maximizebitmap = value;
				SetMaximizeIcon();
				FormHeader.Arrange();
			}
		}

		public Bitmap PinBitmap {
			set {
				pinbitmap = value;
				SetPinIcon();
				FormHeader.Arrange();
			}
		}

		public Bitmap PinnedBitmap {
			set {
				pinnedbitmap = value;
				SetPinIcon();
				FormHeader.Arrange();
			}
		}

		static MdiChildForm() {
		}

		//gets the currently selected form
		//returns null if none of the Childforms is active
		public static MdiForm ActiveMdiChildForm {
			// Returns the first active MdiChildForm in MdiForm.MdiForms, or null when none is
			// active.
			get {
				foreach (MdiForm mf in MdiForm.MdiForms) {
					if (mf.IsActive && mf is MdiChildForm)
						return mf;
				}
				return null;
			}
		}

		public delegate void PinEventHandler(MdiChildForm form);

		/// <summary>
		/// Id of forms made with the parameterless constructor.
		/// </summary>
		const string EMPTY_ID = "NONE";
		private string id;

		public string Id {
			get { return id; }
		}

		public MdiChildForm()
			: base() {

			// The designer call is bracketed by InInitializeComponent so the base can tell
			// designer-time property changes apart.
			InInitializeComponent = true;
			InitializeComponent();
			InInitializeComponent = false;
			this.id = EMPTY_ID;
			// First layout pass, done once the designer has created the panels and the toolstrip.
			UpdateMdiFormSizes();
			this.setCol = new SetBorderColorDel(SetBorderColor);

			MdiFormSizeUpdated += new EventHandler(MdiChildForm_MdiFormStylesUpdated);
			this.MdiParentChanged += new EventHandler(MdiChildForm_MdiParentChanged);
			this.GotFocus += new EventHandler(MdiChildForm_Activated);
			this.Activated += new EventHandler(MdiChildForm_Activated);
			this.Deactivate += new EventHandler(MdiChildForm_Deactivate);

			closebitmap = Properties.Resources.close;
			minimizebitmap = Properties.Resources.minimize;
			maximizebitmap = Properties.Resources.maximize;
			restorebitmap = Properties.Resources.restore;
			pinbitmap = Properties.Resources.pin;
			pinnedbitmap = Properties.Resources.pinned;

			close = new MdiFormHeaderButton(closebitmap);
			minimize = new MdiFormHeaderButton(minimizebitmap);
			maximize = new MdiFormHeaderButton(maximizebitmap);
			pin = new MdiFormHeaderButton(pinbitmap);

			close.Click += new EventHandler(close_Click);
			minimize.Click += new EventHandler(minimize_Click);
			maximize.Click += new EventHandler(maximize_Click);
			pin.Click += new EventHandler(pin_Click);

			this.RegisterHeaderButton(close);
			this.RegisterHeaderButton(maximize);
			this.RegisterHeaderButton(minimize);
			this.RegisterHeaderButton(pin);
			// Pin starts disabled; UpdateFormStyle enables it only for a docked form at Left,
			// Right or Center while DockStripEnabled is set.
			this.pin.Enabled = false;
			this.Load += new EventHandler(MdiChildForm_Load);
			this.HandleDestroyed += new EventHandler(MdiChildForm_HandleDestroyed);
			this.HandleCreated += new EventHandler(MdiChildForm_HandleCreated);

			// Keeps the current font family but forces 9 point bold for the header caption.
			this.FormHeader.Font = new Font(this.FormHeader.Font.FontFamily.Name, 9, FontStyle.Bold, GraphicsUnit.Point);
			this.FormHeader.PaintIcon = false;
			this.MdiFormKeyDown += MdiChildForm_MdiFormKeyDown;
		}

		private void MdiChildForm_MdiFormKeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				this.EscapePressed();
			}
		}

		protected virtual void EscapePressed() {
			// Escape acts only when closing is permitted, no handle teardown is in progress and
			// HandleEscape is on. ActivateToggle then activates a docked form, hides a visible
			// one, or shows a hidden one.
			if (this.closePermitted && !closing && this.HandleEscape) {
				this.ActivateToggle();
			}
		}

		public MdiChildForm(string id)
			: this() {

			this.id = id;
			OnFormAdded(this);
		}

		public void OnFormAdded(MdiChildForm form) {
			if (FormAdded != null)
				FormAdded(form);
		}

		void MdiChildForm_Load(object sender, EventArgs e) {
			Log.LogOkLowLevel(logId, String.Format("MdiChildForm_Load, Id = {0}, Location = {1}, IsDockable = {2}",
				this.Id, this.Bounds.Location, this.IsDockable));
		}

		/// <summary>
		/// Logs the creation, and for a form that is not dock-stripped clears closing so later
		/// fades are allowed again.
		/// </summary>
		void MdiChildForm_HandleCreated(object sender, EventArgs e) {
			if (Log.EnableExtendedLog)
				Log.LogOkLowLevel(logId, String.Format("MdiChildForm_HandleCreated, Id = {0}, dockStripped = {1}",
					this.Id, dockStripped));

			//if creation is called more than once
			//first time clearly indicates that closing process is complete
			if (!dockStripped) {
				closing = false;
			}
		}


		void MdiChildForm_HandleDestroyed(object sender, EventArgs e) {
			// Stops any running fade loop at its next step, so no further colors are queued for a
			// form whose handle is gone.
			closing = true;
		}


		private delegate void SetBorderColorDel(Color col);

		/// <summary>
		/// Runs on a pool thread and steps the border toward the docked active color in four steps,
		/// then sets the exact target. For example, from 230 to 180: r is (230-180)/5 = 10, giving
		/// 220, 210, 200, 190 and finally 180; truncation in the division is why the last call
		/// snaps to the target.
		/// </summary>
		void fadeActivated(object state) {

			Color col = this.MdiChildBorderColorDockedActive;
			const int increments = 5;
			int sleeptime = 100 / increments;

			int R = this.BorderColor.R;
			int G = this.BorderColor.G;
			int B = this.BorderColor.B;
			int r = R - this.MdiChildBorderColorDockedActive.R;
			int g = G - this.MdiChildBorderColorDockedActive.G;
			int b = B - this.MdiChildBorderColorDockedActive.B;
			r /= increments;
			g /= increments;
			b /= increments;

			// Four iterations with 20 ms pauses, so a fade takes about 80 ms before the final
			// color.
			for (int i = 0; i < increments - 1; i++) {
				if (abortFadeActive || closing) {
					return;
				}
				R -= r;
				G -= g;
				B -= b;
				if (R < 0)
					R = 0;
				if (G < 0)
					G = 0;
				if (B < 0)
					B = 0;

				InvokeSetColor(Color.FromArgb(R, G, B));
				Thread.Sleep(sleeptime);
			}
			InvokeSetColor(col);
		}

		public override void Maximize() {
			if (!dockStripped)
				base.Maximize();
		}

		protected override void fixPointHeader_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (dockStripped) {
				this.Hide();
				return;
			}
			base.fixPointHeader_MouseDoubleClick(sender, e);
		}

		/// <summary>
		/// Deactivation fade. It steps toward the docked inactive color and clamps each channel to
		/// 0..255. Its last call uses CornflowerBlue instead when the form is dock-stripped. For
		/// example, from 100 to 180: r is 16, giving 116, 132, 148, 164 and then 180.
		/// </summary>
		void fadeDeactivated(object state) {

			Color col;
			if (dockStripped) {
				col = Color.CornflowerBlue;
			}
			else {
				col = this.MdiChildBorderColorDockedInActive;
			}
			const int increments = 5;
			int sleeptime = 100 / increments;

			int r = (this.MdiChildBorderColorDockedInActive.R - this.BorderColor.R) / increments;
			int g = (this.MdiChildBorderColorDockedInActive.G - this.BorderColor.G) / increments;
			int b = (this.MdiChildBorderColorDockedInActive.B - this.BorderColor.B) / increments;

			int R = this.BorderColor.R;
			int G = this.BorderColor.G;
			int B = this.BorderColor.B;

			for (int i = 0; i < increments - 1; i++) {
				if (abortFadeInactive || closing) {
					return;
				}

				R += r;
				G += g;
				B += b;
				if (R > 255) R = 255;
				if (R < 0) R = 0;
				if (G > 255) G = 255;
				if (G < 0) G = 0;
				if (B > 255) B = 255;
				if (B < 0) B = 0;

				InvokeSetColor(Color.FromArgb(R, G, B));
				Thread.Sleep(sleeptime);
			}
			InvokeSetColor(col);
		}

		void InvokeSetColor(Color col) {
			// From a worker thread the step is queued with BeginInvoke, so the worker does not
			// wait for the UI. A failure, such as a handle that no longer exists, is logged and
			// the step is dropped.
			if (this.InvokeRequired) {
				try {
					this.BeginInvoke(setCol, col);
				}
				catch (Exception ex) {
					Log.LogExceptionLowLevel(logId, "InvokeSetColor: Failed", ex);
				}
			}
			else {

				// On the owning thread the color is set directly; the check logs an error unless
				// that thread has been named "MainThread".
				if (Thread.CurrentThread.Name != "MainThread")
					Log.LogErrorLowLevel(logId, "InvokeSetColor must be done on Main thread!!");

				SetBorderColor(col);
			}
		}

		private void AbortFadeActive() {
			abortFadeActive = true;
		}

		private void AbortFadeInactive() {
			abortFadeInactive = true;
		}

		//this method is used in fading
		private void SetBorderColor(Color col) {
			this.BorderColor = col;
		}

		/// <summary>
		/// Shared by GotFocus and Activated. A headerless form starts an activation fade and sets
		/// abortFadeInactive so a running deactivation fade stops; a form with a header is only
		/// recolored.
		/// </summary>
		private void MdiChildForm_Activated(object sender, EventArgs e) {
			if (!this.ShowHeader) {
				abortFadeActive = false;
				abortFadeInactive = true;
				if (Log.EnableExtendedLog)
					Log.LogOkLowLevel(logId, String.Format("MdiChildForm_Activated: {0}", this.Id));

				ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(new WaitCallback(fadeActivated)));
			}
			else {
				this.UpdateHeaderAndBorderColors();
			}
		}

		/// <summary>
		/// The mirror of the activation handler: it starts a deactivation fade and sets
		/// abortFadeActive to stop any activation fade.
		/// </summary>
		private void MdiChildForm_Deactivate(object sender, EventArgs e) {
			if (!this.ShowHeader) {
				abortFadeInactive = false;
				abortFadeActive = true;
				if (Log.EnableExtendedLog)
					Log.LogOkLowLevel(logId, String.Format("MdiChildForm_Deactivate: {0}", this.Id));

				ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(new WaitCallback(fadeDeactivated)));
			}
			else {
				this.UpdateHeaderAndBorderColors();
			}
		}

		void UpdateHeaderAndBorderColors() {
			// Dock-stripped forms use fixed steel-blue or gray header colors; other forms use the
			// active or inactive header properties.
			if (dockStripped) {
				if (this.IsActive) {
					this.HeaderBackDarkColor = Color.LightSteelBlue;
					this.HeaderBackLightColor = Color.LightSteelBlue;
					this.HeaderForeColor = Color.Black;
				}
				else {
					this.HeaderBackDarkColor = Color.Gainsboro;
					this.HeaderBackLightColor = Color.Gainsboro;
					this.HeaderForeColor = Color.Gray;
				}
			}
			else {
				if (this.IsActive) {
					this.HeaderBackDarkColor = this.HeaderActiveDarkBackColor;
					this.HeaderBackLightColor = this.HeaderActiveLightBackColor;
					this.HeaderForeColor = this.HeaderActiveForeColor;
				}
				else {
					this.HeaderBackDarkColor = this.HeaderInActiveDarkBackColor;
					this.HeaderBackLightColor = this.HeaderInActiveLightBackColor;
					this.HeaderForeColor = this.HeaderInActiveForeColor;
				}
			}

			// Stripped forms get a CornflowerBlue border, undocked forms the undocked color, and
			// docked forms the docked inactive color. The equality checks skip assigning an
			// unchanged color.
			if (dockStripped) {
				this.BorderColor = Color.CornflowerBlue;
			}
			else if (this.IsMdiChild == false) {
				if (!this.BorderColor.Equals(MdiChildBorderColorUndocked))
					this.BorderColor = MdiChildBorderColorUndocked;
			}
			else {
				//here it is docked
				if (!this.BorderColor.Equals(MdiChildBorderColorDockedInActive))
					this.BorderColor = MdiChildBorderColorDockedInActive;
			}
		}

		public override void DockMdiForm(MdiForm mdiChild) {
			// A dock-stripped form ignores docking requests, and the MdiParent setter below
			// likewise ignores new parents while stripped.
			if (!dockStripped)
				base.DockMdiForm(mdiChild);
		}

		public override MdiForm MdiParent {
			get {
				return base.MdiParent;
			}
			set {
				if (!dockStripped)
					base.MdiParent = value;
			}
		}

		/// <summary>
		/// Whether a close by the user really closes the form; by default it only hides it.
		/// </summary>
		protected virtual bool AcceptUserClosing() {
			return false;
		}

		/// <summary>
		/// The base handler runs first. A close by the user, unless AcceptUserClosing allows it, is cancelled and becomes a hide
		/// plus CloseClicked, so the form object stays alive; other close reasons, such as
		/// application exit, still close it.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);

			if (e.CloseReason == CloseReason.UserClosing && !AcceptUserClosing()) {
				e.Cancel = true;
				// When closing is not permitted, the close is cancelled and nothing else happens.
				if (closePermitted) {
					this.OnCloseClicked(EventArgs.Empty);
					this.Hide();
				}
			}
		}

		#region toolstrip

		//this method unregisters toolstiptiem by removing item from itemlist on toolstip
		public void UnregisterToolStipItem(ToolStripItem item) {
			// Relayout after removal so panel2 and panel1 follow the toolstrip.
			this.toolStrip1.Items.Remove(item);
			UpdateMdiFormSizes();
		}

		//this method registers item on toolstrip of the mdiform
		public void RegisterToolStripItem(ToolStripItem item) {
			RegisterToolStripItem(this.toolStrip1.Items.Count, item);
		}

		//this method places item at desired index
		public void RegisterToolStripItem(int index, ToolStripItem item) {
			// An index past the end appends instead of inserting; for example, with 3 items an
			// index of 7 adds the item at position 3.
			if (this.toolStrip1.Items.Count >= index)
				this.toolStrip1.Items.Insert(index, item);
			else
				this.toolStrip1.Items.Add(item);
			UpdateMdiFormSizes();
		}

		public void RegisterToolStripSeparator(ToolStripSeparator item) {
			RegisterToolStripSeparator(this.toolStrip1.Items.Count, item);
		}

		public void RegisterToolStripSeparator(int index, ToolStripSeparator item) {
			// Same placement rule as RegisterToolStripItem, then a relayout.
			if (this.toolStrip1.Items.Count >= index)
				this.toolStrip1.Items.Insert(index, item);
			else
				this.toolStrip1.Items.Add(item);
			UpdateMdiFormSizes();
		}

		#endregion

		public CustomizableToolStrip ToolStrip1 {
			get { return toolStrip1; }
		}

		public void UpdateFormStyle() {
			// A dock-stripped form has all four header buttons disabled.
			if (dockStripped) {
				minimize.Enabled = false;
				maximize.Enabled = false;
				pin.Enabled = false;
				close.Enabled = false;
				return;
			}

			// Docked forms can close but not minimize or maximize, and their border follows the
			// active state.
			if (this.IsMdiChild) {
				close.Enabled = true;
				minimize.Enabled = false;
				maximize.Enabled = false;
				if (dockStripEnabled) {
					if (this.dockPosition == DockPosition.Left || this.dockPosition == DockPosition.Right
						|| this.dockPosition == DockPosition.Center)
						pin.Enabled = true;
				}
				if (this.IsActive)
					this.BorderColor = MdiChildBorderColorDockedActive;
				else
					this.BorderColor = MdiChildBorderColorDockedInActive;
			}
			else {
				// Undocked forms restore the buttons the caller permitted, and pin is always off.
				close.Enabled = closePermitted;
				minimize.Enabled = minimizePermitted;
				maximize.Enabled = maximizePermitted;
				pin.Enabled = false;

				this.BorderColor = MdiChildBorderColorUndocked;
			}
		}

		private void MdiChildForm_MdiParentChanged(object sender, EventArgs e) {
			UpdateFormStyle();
		}

		private void close_Click(object sender, EventArgs e) {
			this.OnCloseClicked(e);
		}

		private void minimize_Click(object sender, EventArgs e) {
			// Defocus runs first; the window state changes only when the form is not docked.
			minimize.Defocus();
			if (this.IsMdiChild == false) {
				this.WindowState = FormWindowState.Minimized;
			}
		}

		private void maximize_Click(object sender, EventArgs e) {
			// Toggles only between Normal and Maximized; a minimized form goes to Normal, and the
			// icon is refreshed to match.
			if (!this.IsMdiChild && !this.DockStripped) {
				if (this.WindowState.Equals(FormWindowState.Normal))
					this.WindowState = FormWindowState.Maximized;
				else
					this.WindowState = FormWindowState.Normal;

				SetMaximizeIcon();
			}
		}

		private void SetMaximizeIcon() {
			if (this.WindowState == FormWindowState.Maximized) {
				maximize.setBitmap(restorebitmap);
			}
			else {
				maximize.setBitmap(maximizebitmap);
			}
		}

		private void SetPinIcon() {
			// A stripped form shows the pin image; any other form shows the pinned image.
			if (dockStripped) {
				pin.setBitmap(pinbitmap);
			}
			else {
				pin.setBitmap(pinnedbitmap);
			}
		}

		public event PinEventHandler PinClicked;

		/// <summary>
		/// Raised only when the pin button is clicked, and the pin button is enabled only by
		/// UpdateFormStyle.
		/// </summary>
		private void pin_Click(object sender, EventArgs e) {
			if (PinClicked != null)
				PinClicked(this);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. UpdateMdiFormSizes later overwrites the positions and sizes set here,
		/// and panel2 starts hidden. It also wires a second MdiParentChanged handler, which updates
		/// border width, beside the constructor's handler, which updates the button style.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiChildForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new Brivevan.Cs.Lib.Windows.Forms.CustomizableToolStrip();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(2, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(296, 251);
			this.panel1.TabIndex = 9;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.toolStrip1);
			this.panel2.ForeColor = System.Drawing.Color.Black;
			this.panel2.Location = new System.Drawing.Point(2, 20);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(296, 25);
			this.panel2.TabIndex = 11;
			this.panel2.Visible = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.HideToolStrip = false;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(296, 25);
			this.toolStrip1.Stretch = true;
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.toolStrip1_ItemAdded);
			this.toolStrip1.EnabledChanged += new System.EventHandler(this.toolStrip1_EnabledChanged);
			this.toolStrip1.SizeChanged += new System.EventHandler(this.toolStrip1_SizeChanged);
			// 
			// MdiChildForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BorderWidth = 1;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.DesignablesSizes = new int[0];
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsDockable = true;
			this.Name = "MdiChildForm";
			this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
			this.MdiParentChanged += new System.EventHandler(this.MdiChildForm_MdiParentChanged_1);
			this.BackColorChanged += new System.EventHandler(this.MdiChildForm_BackColorChanged);
			this.SizeChanged += new System.EventHandler(this.MdiChildForm_SizeChanged);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void toolStrip1_SizeChanged(object sender, EventArgs e) {
			UpdateMdiFormSizes();
		}

		protected override void OnUndockedWithMouseOnHeader(EventArgs e) {
			// The position is set to Undocked before the base runs, so base logic and listeners
			// already see it.
			this.DockPosition = DockPosition.Undocked;
			base.OnUndockedWithMouseOnHeader(e);
		}

		/// <summary>
		/// Forms of this type place their docked children in an MdiCarrierForm.
		/// </summary>
		public override MdiForm NewMdiContainer() {
			return new MdiCarrierForm();
		}

		private void MdiChildForm_MdiFormStylesUpdated(object sender, EventArgs e) {
			UpdateMdiFormSizes();
		}
		private void MdiChildForm_SizeChanged(object sender, EventArgs e) {
			UpdateMdiFormSizes();
		}

		/// <summary>
		/// The inset on each side is BorderWidth + BorderPadding, and the header counts as zero
		/// height when hidden. For example, with a 300x300 form, width 1, padding 1, header 18 and
		/// a 25-pixel toolstrip: panel2 sits at (2, 20) and is 296 wide, and panel1 starts at 45
		/// with height 300 - 18 - 4 - 25 = 253.
		/// </summary>
		private void UpdateMdiFormSizes() {
			int headerHeight = this.HeaderHeight;
			if (!this.ShowHeader)
				headerHeight = 0;
			panel2.Visible = ToolStripIsVisible;
			panel1.Left = this.BorderWidth + BorderPadding;
			panel1.Width = this.Width - 2 * (this.BorderWidth + BorderPadding);
			panel2.Width = this.Width - 2 * (this.BorderWidth + BorderPadding);
			if (ToolStripIsVisible) {
				panel2.Left = this.BorderWidth + BorderPadding;
				panel2.Top = this.BorderWidth + BorderPadding + headerHeight;
				panel2.Height = toolStrip1.Height;
				panel1.Top = this.BorderWidth + BorderPadding + headerHeight + panel2.Height;
				panel1.Height = this.Height - headerHeight - 2 * (this.BorderWidth + BorderPadding) - panel2.Height;
			}
			else {
				panel1.Top = this.BorderWidth + BorderPadding + headerHeight;
				panel1.Height = this.Height - headerHeight - 2 * (this.BorderWidth + BorderPadding);
			}
		}

		public event EventHandler CloseClicked;

		protected virtual void OnCloseClicked(EventArgs e) {
			if (CloseClicked != null)
				CloseClicked(this, e);
		}

		protected virtual void OnHide(EventArgs e) {
			// Stripped forms simply hide; undocked forms raise CloseClicked; docked forms do
			// nothing.
			if (dockStripped) {
				this.Hide();
			}
			else {
				if (this.MdiParent == null)
					this.OnCloseClicked(e);
			}
		}

		//hiding method of the window
		public void ActivateToggle() {
			// A docked form is only activated; an undocked one is hidden when visible and shown
			// and activated otherwise.
			if (this.MdiParent != null) {
				this.Activate();
			}
			else if (this.Visible) {
				this.OnHide(EventArgs.Empty);
			}
			else {
				this.Show();
				this.Activate();
			}
		}

		private void toolStrip1_EnabledChanged(object sender, EventArgs e) {
			UpdateMdiFormSizes();
		}

		public bool DockStripped {
			get {
				return dockStripped;
			}
			set {
				// After storing the flag, the steps run in order: pin icon, border width (which
				// depends on the flag), colors, then button states.
				if (value) {
					dockStripped = true;
				}
				else
					dockStripped = false;

				SetPinIcon();
				this.UpdateBorderWidth();
				UpdateHeaderAndBorderColors();
				UpdateFormStyle();
			}
		}

		Color headeractiveforecolor = Color.FromArgb(255, 255, 255);
		Color headerinactiveforecolor = Color.FromArgb(255, 255, 255);
		Color headeractivedarkbackcolor = Color.FromArgb(0, 0, 0);
		Color headerinactivedarkbackcolor = Color.FromArgb(50, 50, 50);
		Color headeractivelightbackcolor = Color.FromArgb(150, 150, 150);
		Color headerinactivelightbackcolor = Color.FromArgb(150, 150, 150);

		private void toolStrip1_ItemAdded(object sender, ToolStripItemEventArgs e) {

		}

		private void MdiChildForm_MdiParentChanged_1(object sender, EventArgs e) {
			this.UpdateBorderWidth();
		}

		void UpdateBorderWidth() {
			// Docking takes precedence, so a docked form uses the docked width even when stripped.
			if (IsMdiChild) {
				this.BorderWidth = MdiChildBorderWidthDocked;
			}
			else if (dockStripped) {
				this.BorderWidth = MdiChildBorderWidthDockStripped;
			}
			else {
				this.BorderWidth = MdiChildBorderWidthUndocked;
			}
		}

		private void MdiChildForm_BackColorChanged(object sender, EventArgs e) {
			// The content panel always takes the form's background color.
			panel1.BackColor = this.BackColor;
		}

		/// <summary>
		/// Comparison by caption, usable for sorting lists of child forms by title.
		/// </summary>
		public static int TextComparer(MdiChildForm a, MdiChildForm b) {
			return a.Text.CompareTo(b.Text);
		}

		public override string ToString() {
			// Identifies the form by its id, which is NONE for forms made without one.
			return String.Format("MdiChildForm: id = {0}", this.id);
		}
	}

}
