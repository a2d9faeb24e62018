using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using View = Brivevan.Cs.Lib.Windows.Forms.View;

namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// The main window: under its header the menu, the tool strips, the content area where child
	/// windows dock into the current View, the left, right and bottom dock strips around it and
	/// the status panel at the bottom. A docked window's pin button moves it to the dock strip of
	/// its side; a double click on the tab brings it back.
	/// </summary>
	public class MdiMainForm : MdiForm {
		protected DockStrip dockStripLeft;
		protected DockStrip dockStripRight;
		protected DockStrip dockStripBottom;
		protected Panel statusPanel;

		private readonly Panel contentPanel = new Panel();
		private readonly FlowLayoutPanel toolStripPanel = new FlowLayoutPanel();
		private readonly MdiFormView rootView;
		private View view;
		private MenuStrip menuStrip;
		private Font mainMenuStripFont;
		private Color mainMenuStripBackColor = SystemColors.Control;
		private Color mainToolStripBackColor = SystemColors.Control;
		private Color headerBackColorOverride = Color.Empty;
		private readonly Dictionary<MdiChildForm, DockPosition> pinnedFrom = new Dictionary<MdiChildForm, DockPosition>();
		private readonly MdiFormHeaderButton close = new MdiFormHeaderButton(Properties.Resources.close);
		private readonly MdiFormHeaderButton maximize = new MdiFormHeaderButton(Properties.Resources.maximize);
		private readonly MdiFormHeaderButton minimize = new MdiFormHeaderButton(Properties.Resources.minimize);

		/// <summary>
		/// The user asks to close the window with the header's close button; a handler may cancel.
		/// </summary>
		public event CancelEventHandler UserClosing;

		public MdiMainForm() {
			IsDockable = false;
			contentPanel.BackColor = Color.White;
			toolStripPanel.WrapContents = true;
			dockStripLeft = new DockStrip(this, DockPosition.LeftStrip);
			dockStripRight = new DockStrip(this, DockPosition.RightStrip);
			dockStripBottom = new DockStrip(this, DockPosition.BottomStrip);
			statusPanel = new Panel { Height = 20 };
			foreach (DockStrip strip in new[] { dockStripLeft, dockStripRight, dockStripBottom })
				strip.FormsChanged += (s, e) => LayoutMain();
			Controls.AddRange(new Control[] { contentPanel, toolStripPanel, dockStripLeft, dockStripRight, dockStripBottom, statusPanel });
			MdiChildrenControl = contentPanel;
			rootView = new MdiFormView(this);
			MdiFormSizeUpdated += (s, e) => LayoutMain();
			close.Click += (s, e) => {
				CancelEventArgs args = new CancelEventArgs();
				UserClosing?.Invoke(this, args);
				if (!args.Cancel)
					Close();
			};
			maximize.Click += (s, e) => Maximize();
			minimize.Click += (s, e) => WindowState = FormWindowState.Minimized;
			RegisterHeaderButton(close);
			RegisterHeaderButton(maximize);
			RegisterHeaderButton(minimize);
			LayoutMain();
		}

		/// <summary>
		/// Takes the close button off the header, for products whose main window stays open.
		/// </summary>
		public void HideCloseButton() {
			close.Enabled = false;
		}

		/// <summary>
		/// A header colour that replaces the active and inactive ones, for example to mark an
		/// expired licence; Color.Empty turns it off.
		/// </summary>
		public Color HeaderBackColorOverride {
			get { return headerBackColorOverride; }
			set {
				headerBackColorOverride = value;
				UpdateHeaderColors();
			}
		}

		public Color StatusPanelColor {
			get { return statusPanel.BackColor; }
			set { statusPanel.BackColor = value; }
		}

		public DockStrip DockStripLeft {
			get { return dockStripLeft; }
		}

		public DockStrip DockStripRight {
			get { return dockStripRight; }
		}

		public DockStrip DockStripBottom {
			get { return dockStripBottom; }
		}

		public bool DockStripMovementLocked {
			get { return dockStripLeft.MovementLocked; }
			set { dockStripLeft.MovementLocked = dockStripRight.MovementLocked = dockStripBottom.MovementLocked = value; }
		}

		/// <summary>
		/// The layout of the content area. Setting another view moves the docked windows into it,
		/// each by its DockPosition.
		/// </summary>
		public View View {
			get { return view; }
			set {
				if (value == view)
					return;
				// The last of a container leaves first, so the others keep their DesignIndex (a
				// container renumbers the windows after one that leaves) and dock back in order.
				MdiForm[] docked = contentPanel.Controls.OfType<MdiForm>().OrderByDescending(f => f.DesignIndex).ToArray();
				foreach (MdiForm form in docked)
					form.MdiParent = null;
				if (view != null)
					rootView.RemoveDesignable(view);
				view = value;
				if (view != null) {
					view.ParentView = rootView;
					rootView.AddDesignable(view);
					rootView.Design();
				}
				foreach (MdiForm form in docked)
					DockMdiForm(form);
			}
		}

		public View InnerView {
			get { return view; }
		}

		public MenuStrip MenuStrip {
			get { return menuStrip; }
			set {
				if (menuStrip != null)
					Controls.Remove(menuStrip);
				menuStrip = value;
				MainMenuStrip = value;
				if (value != null) {
					value.Dock = DockStyle.None;
					value.BackColor = mainMenuStripBackColor;
					if (mainMenuStripFont != null)
						value.Font = mainMenuStripFont;
					Controls.Add(value);
				}
				LayoutMain();
			}
		}

		public Font MainMenuStripFont {
			get { return mainMenuStripFont; }
			set {
				mainMenuStripFont = value;
				if (menuStrip != null)
					menuStrip.Font = value;
				LayoutMain();
			}
		}

		public Color MainMenuStripBackColor {
			get { return mainMenuStripBackColor; }
			set {
				mainMenuStripBackColor = value;
				if (menuStrip != null)
					menuStrip.BackColor = value;
			}
		}

		public Color MainToolStripBackColor {
			get { return mainToolStripBackColor; }
			set {
				mainToolStripBackColor = value;
				toolStripPanel.BackColor = value;
				foreach (ToolStrip strip in toolStripPanel.Controls.OfType<ToolStrip>())
					strip.BackColor = value;
			}
		}

		public Color ContentPanelBackColor {
			get { return contentPanel.BackColor; }
			set { contentPanel.BackColor = value; }
		}

		public Color FooterBackColor {
			get { return statusPanel.BackColor; }
			set { statusPanel.BackColor = value; }
		}

		public Color FooterForeColor {
			get { return statusPanel.ForeColor; }
			set { statusPanel.ForeColor = value; }
		}

		/// <summary>
		/// The gap between the content area's edge and the docked windows.
		/// </summary>
		public int ViewPadding {
			get { return rootView.Margin; }
			set { rootView.Margin = value; }
		}

		public Color HeaderActiveForeColor { get; set; } = Color.White;
		public Color HeaderInActiveForeColor { get; set; } = Color.White;
		public Color HeaderActiveDarkBackColor { get; set; } = Color.FromArgb(0, 0, 0);
		public Color HeaderInActiveDarkBackColor { get; set; } = Color.FromArgb(50, 50, 50);
		public Color HeaderActiveLightBackColor { get; set; } = Color.FromArgb(150, 150, 150);
		public Color HeaderInActiveLightBackColor { get; set; } = Color.FromArgb(150, 150, 150);

		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			UpdateHeaderColors();
		}

		protected override void OnDeactivate(EventArgs e) {
			base.OnDeactivate(e);
			UpdateHeaderColors();
		}

		private void UpdateHeaderColors() {
			HeaderForeColor = IsActive ? HeaderActiveForeColor : HeaderInActiveForeColor;
			HeaderBackDarkColor = !headerBackColorOverride.IsEmpty ? headerBackColorOverride : IsActive ? HeaderActiveDarkBackColor : HeaderInActiveDarkBackColor;
			HeaderBackLightColor = !headerBackColorOverride.IsEmpty ? headerBackColorOverride : IsActive ? HeaderActiveLightBackColor : HeaderInActiveLightBackColor;
		}

		public void AddToolStrip(ToolStrip toolStrip) {
			toolStrip.BackColor = mainToolStripBackColor;
			toolStrip.Dock = DockStyle.None;
			toolStripPanel.Controls.Add(toolStrip);
			LayoutMain();
		}

		public void RemoveToolStrip(ToolStrip toolStrip) {
			toolStripPanel.Controls.Remove(toolStrip);
			LayoutMain();
		}

		public bool ToolStripPanelsAutoScroll {
			get { return toolStripPanel.AutoScroll; }
			set { toolStripPanel.AutoScroll = value; }
		}

		/// <summary>
		/// Unpins every window of the dock strips and hides it.
		/// </summary>
		public void ClearDockStrips() {
			dockStripLeft.Clear();
			dockStripRight.Clear();
			dockStripBottom.Clear();
		}

		public void UpdateMdiMainFormDesign() {
			LayoutMain();
			rootView.Design();
		}

		protected override void OnMdiChildAdded(MdiFormEventArgs e) {
			MdiChildForm child = e.MdiChild as MdiChildForm;
			if (child != null) {
				child.PinClicked -= Pin;
				child.PinClicked += Pin;
			}
			base.OnMdiChildAdded(e);
		}

		/// <summary>
		/// Moves a docked window to the dock strip of its side: left, right, or else the bottom.
		/// </summary>
		public void Pin(MdiChildForm form) {
			DockStrip strip = form.DockPosition == DockPosition.Left ? dockStripLeft
				: form.DockPosition == DockPosition.Right ? dockStripRight : dockStripBottom;
			pinnedFrom[form] = form.DockPosition;
			UndockMdiForm(form);
			strip.Add(form);
		}

		/// <summary>
		/// Takes a window off its dock strip and docks it where it was pinned from, or else on the
		/// strip's side.
		/// </summary>
		public void Unpin(MdiChildForm form) {
			DockPosition side;
			if (!pinnedFrom.TryGetValue(form, out side))
				side = form.DockPosition == DockPosition.LeftStrip ? DockPosition.Left
					: form.DockPosition == DockPosition.RightStrip ? DockPosition.Right : DockPosition.Bottom;
			pinnedFrom.Remove(form);
			foreach (DockStrip strip in new[] { dockStripLeft, dockStripRight, dockStripBottom })
				strip.DetachForm(form);
			form.DockPosition = side;
			DockMdiForm(form);
			form.Show();
		}

		/// <summary>
		/// Places the menu and tool strips under the header, the status panel at the bottom and
		/// the dock strips around the content area.
		/// </summary>
		private void LayoutMain() {
			if (statusPanel == null)
				return;
			int inset = BorderWidth + BorderPadding;
			int width = Math.Max(0, Width - 2 * inset);
			int top = inset + (ShowHeader ? HeaderHeight : 0);
			if (menuStrip != null) {
				// The strip sizes its own height (AutoSize): Mono's preferred height is the current
				// one plus the padding, which grew the strip on every pass.
				menuStrip.SetBounds(inset, top, width, 0, BoundsSpecified.Location | BoundsSpecified.Width);
				top += menuStrip.Height;
			}
			int toolHeight = toolStripPanel.Controls.Count == 0 ? 0 : toolStripPanel.GetPreferredSize(new Size(width, 0)).Height;
			toolStripPanel.SetBounds(inset, top, width, toolHeight);
			top += toolHeight;
			int statusHeight = statusPanel.Height;
			int bottom = Math.Max(top, Height - inset - statusHeight);
			statusPanel.SetBounds(inset, bottom, width, statusHeight);
			int left = dockStripLeft.Thickness, right = dockStripRight.Thickness, below = dockStripBottom.Thickness;
			int height = Math.Max(0, bottom - top - below);
			dockStripLeft.SetBounds(inset, top, left, height);
			dockStripRight.SetBounds(inset + width - right, top, right, height);
			dockStripBottom.SetBounds(inset, bottom - below, width, below);
			contentPanel.SetBounds(inset + left, top, Math.Max(0, width - left - right), height);
		}
	}
}
