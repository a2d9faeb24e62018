/*
 * Builds a borderless window from eight border strips and a header panel, and each size change
 * reruns ArrangeFrame, which places them and raises MdiFormSizeUpdated for the content. Header
 * drags arrive as FixPointMove deltas. A floating form moves and may snap to the working area; a
 * dockable one also tracks the container under the pointer. A docked dockable form undocks once a
 * move passes 4 pixels. On release the form docks into the tracked container, or else is offered
 * to a floating form's NewMdiContainer. All instances share a static registry, the last activated
 * form and a count of open context menus. Docking always runs through the MdiParent setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A borderless form that draws its own frame: a header with title, icon and buttons that
    /// moves the form, and four border strips that resize it. A form with a MdiChildrenControl
    /// is a container: a dockable MdiForm dragged by its header over that control is offered to
    /// it (MdiChildOver/MdiChildLeave) and docked when released there (MdiParent is set, the form
    /// becomes a child control and MdiChildAdded is raised). Dragging a docked form by its header
    /// undocks it again. As an IDesignable it is laid out by the container's view.
    /// </summary>
    public class MdiForm : Form, IDesignable
    {
        /// <summary>
        /// Every constructed form, added in the constructor and removed in Dispose; always read
        /// through MdiForms, which copies it under the lock, so callers iterate a snapshot.
        /// </summary>
        private static readonly List<MdiForm> mdiForms = new List<MdiForm>();
        /// <summary>
        /// Set by OnActivated and cleared by OnDeactivate, DeactivateAllForms and Dispose.
        /// </summary>
        private static MdiForm activeMdiForm;
        /// <summary>
        /// Kept only by OpenContextMenu and CloseContextMenu; CloseContextMenu never takes it below
        /// zero.
        /// </summary>
        private static int openContextMenus;

        /// <summary>
        /// The header is the drag handle for moving, docking and undocking the form; its move,
        /// release, press and double-click events are wired in the constructor.
        /// </summary>
        private readonly MdiFormHeader header = new MdiFormHeader();
        /// <summary>
        /// Four edge strips and four corner squares. The corners overlap the ends of the edges and
        /// are brought to the front in ArrangeFrame. Border_FixPointMove tells the edges apart only
        /// by which instance sent the event.
        /// </summary>
        private readonly FixPointPanel topBorder = new FixPointPanel();
        private readonly FixPointPanel bottomBorder = new FixPointPanel();
        private readonly FixPointPanel leftBorder = new FixPointPanel();
        private readonly FixPointPanel rightBorder = new FixPointPanel();
        private readonly FixPointPanel cornerTopLeft = new FixPointPanel();
        private readonly FixPointPanel cornerTopRight = new FixPointPanel();
        private readonly FixPointPanel cornerBottomLeft = new FixPointPanel();
        private readonly FixPointPanel cornerBottomRight = new FixPointPanel();

        private MdiForm mdiParent;
        /// <summary>
        /// The container under the pointer during a header drag of a dockable form. It has received
        /// MdiChildOver and gets MdiChildLeave when the pointer moves to another target or the drag
        /// is released.
        /// </summary>
        private MdiForm dockTarget;
        /// <summary>
        /// Set by subclasses through the protected setter; a non-null value makes this form a dock
        /// target for FindDockTarget and MdiParent.
        /// </summary>
        private Control mdiChildrenControl;
        private Color borderColor = Color.Black;
        /// <summary>
        /// With a border width of 2, padding 0 and header height 20 on a 300-pixel-wide form,
        /// ArrangeFrame puts the header at (2,2) with width 296.
        /// </summary>
        private int borderWidth = 2;
        private int borderPadding;
        private int headerHeight = 20;
        private bool showHeader = true;
        private bool resizeable = true;
        private bool isActive;
        private bool snapToScreen;
        /// <summary>
        /// Side flags combined with OR in Snap and stored there directly.
        /// </summary>
        private ScreenSide snapToScreenSide;
        private Color headerBackDarkColor = Color.FromArgb(0, 0, 0);
        private Color headerBackLightColor = Color.FromArgb(120, 120, 120);
        private Bitmap windowIcon;

        public event MdiFormEventHandler MdiChildAdded;
        public event MdiFormEventHandler MdiChildRemoved;
        public event MdiFormEventHandler MdiChildOver;
        public event MdiFormEventHandler MdiChildLeave;
        public event EventHandler BeforeMdiChildAdd;
        public event EventHandler BeforeMdiChildRemove;
        public event EventHandler MdiParentChanged;
        public event EventHandler MdiFormSizeUpdated;
        public event KeyEventHandler MdiFormKeyDown;
        public event HookManager.MouseActivityEventHandler MdiFormMouseActivity;

        public MdiForm()
        {
            // The panels draw the whole frame, so the window's own border is removed.
            FormBorderStyle = FormBorderStyle.None;
            // All eight strips share one color and one handler; the handler works out the moving
            // edges from the sender.
            foreach (FixPointPanel border in Borders)
            {
                border.BackColor = borderColor;
                border.FixPointMove += Border_FixPointMove;
                Controls.Add(border);
            }
            topBorder.Cursor = bottomBorder.Cursor = Cursors.SizeNS;
            leftBorder.Cursor = rightBorder.Cursor = Cursors.SizeWE;
            cornerTopLeft.Cursor = cornerBottomRight.Cursor = Cursors.SizeNWSE;
            cornerTopRight.Cursor = cornerBottomLeft.Cursor = Cursors.SizeNESW;
            // The menu's captions and check marks are filled in each time it opens, in
            // HeaderMenu's Opening handler.
            header.ContextMenuStrip = HeaderMenu();
            header.ForeColor = Color.White;
            header.BackColorDark = headerBackDarkColor;
            header.BackColorLight = headerBackLightColor;
            header.FixPointMove += Header_FixPointMove;
            header.FixPointReleased += Header_FixPointReleased;
            header.MouseDown += Header_MouseDown;
            header.MouseDoubleClick += fixPointHeader_MouseDoubleClick;
            Controls.Add(header);
            UseShortCuts = true;
            AllowKeyboardRedirect = true;
            // All four sides are resizable by default; the WithoutCorner variants stay false.
            ResizableTop = ResizableBottom = ResizableLeft = ResizableRight = true;
            lock (mdiForms)
                mdiForms.Add(this);
            // These hook events are static and hold a reference to this form until Dispose removes
            // the handlers.
            HookManager.KeyDown += HookManager_KeyDown;
            HookManager.OnMouseActivity += HookManager_OnMouseActivity;
            // Sizes the frame to the default form size before any subclass content exists.
            ArrangeFrame();
        }

        #region static

        public static IEnumerable<MdiForm> MdiForms
        {
            get
            {
                // ToArray returns a copy taken inside the lock, so forms created or disposed later
                // do not change it.
                lock (mdiForms)
                    return mdiForms.ToArray();
            }
        }

        /// <summary>
        /// The MdiForm that was activated last, while the application is active; null otherwise.
        /// </summary>
        public static MdiForm ActiveMdiForm
        {
            get { return activeMdiForm; }
        }

        /// <summary>
        /// The captions of the header menu's items.
        /// </summary>
        public static string SnaptoscreenText = "Snap to screen";
        /// <summary>
        /// Both captions are read each time the header menu opens, so a change takes effect at the
        /// next opening.
        /// </summary>
        public static string StayontopText = "Stay on top";

        public static bool HasActiveForm
        {
            get { return activeMdiForm != null; }
        }

        public static bool HasOpenContextMenu
        {
            get { return openContextMenus > 0; }
        }

        public static void OpenContextMenu()
        {
            openContextMenus++;
        }

        public static void CloseContextMenu()
        {
            // Surplus calls are ignored, so an unmatched close cannot push the count negative.
            if (openContextMenus > 0)
                openContextMenus--;
        }

        /// <summary>
        /// Marks every form inactive, as when the application loses the focus.
        /// </summary>
        public static void DeactivateAllForms()
        {
            // Runs OnDeactivate on each active form in a snapshot, which clears its isActive flag.
            // The last line then clears the active form even if no form claimed to be active.
            foreach (MdiForm form in MdiForms)
                if (form.isActive)
                    form.OnDeactivate(EventArgs.Empty);
            activeMdiForm = null;
        }

        /// <summary>
        /// The first form whose ToString() is name, or null.
        /// </summary>
        public static MdiForm GetMdiForm(string name)
        {
            // Forms are searched in registration order, and the first match wins.
            return MdiForms.FirstOrDefault(f => f.ToString() == name);
        }

        #endregion

        #region appearance

        /// <summary>
        /// While true, ArrangeFrame still lays out the frame but does not raise MdiFormSizeUpdated.
        /// </summary>
        [Category("MdiForm"), DefaultValue(false)]
        public bool InInitializeComponent { get; set; }

        [Category("MdiForm")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Applied to all eight strips, corners included.
                foreach (FixPointPanel border in Borders)
                    border.BackColor = value;
            }
        }

        [Category("MdiForm"), DefaultValue(2)]
        public int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                // Moves the strips and the header at once; no repaint is asked for beyond what
                // SetBounds does.
                ArrangeFrame();
            }
        }

        [Category("MdiForm"), DefaultValue(0)]
        public int BorderPadding
        {
            get { return borderPadding; }
            set
            {
                borderPadding = value;
                ArrangeFrame();
            }
        }

        [Category("MdiForm"), DefaultValue(20)]
        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                headerHeight = value;
                ArrangeFrame();
            }
        }

        [Category("MdiForm"), DefaultValue(true)]
        public bool ShowHeader
        {
            get { return showHeader; }
            set
            {
                showHeader = value;
                ArrangeFrame();
            }
        }

        public MdiFormHeader FormHeader
        {
            get { return header; }
        }

        public Color HeaderBackDarkColor
        {
            get { return headerBackDarkColor; }
            set { headerBackDarkColor = header.BackColorDark = value; }
        }

        public Color HeaderBackLightColor
        {
            get { return headerBackLightColor; }
            set { headerBackLightColor = header.BackColorLight = value; }
        }

        public Color HeaderForeColor
        {
            get { return header.ForeColor; }
            set { header.ForeColor = value; }
        }

        /// <summary>
        /// The small icon drawn in the header.
        /// </summary>
        public Bitmap WindowIcon
        {
            get { return windowIcon; }
            set
            {
                windowIcon = value;
                header.Icon = value;
                header.Invalidate();
            }
        }

        public FixPointPanel TopBorderFixPoint
        {
            get { return topBorder; }
        }

        public FixPointPanel BottomBorderFixPoint
        {
            get { return bottomBorder; }
        }

        public FixPointPanel LeftBorderFixPoint
        {
            get { return leftBorder; }
        }

        public FixPointPanel RightBorderFixPoint
        {
            get { return rightBorder; }
        }

        public FixPointPanel FixPointCornerTopLeft
        {
            get { return cornerTopLeft; }
        }

        public FixPointPanel FixPointCornerTopRight
        {
            get { return cornerTopRight; }
        }

        public FixPointPanel FixPointCornerBottomLeft
        {
            get { return cornerBottomLeft; }
        }

        public FixPointPanel FixPointCornerBottomRight
        {
            get { return cornerBottomRight; }
        }

        private FixPointPanel[] Borders
        {
            get { return new[] { topBorder, bottomBorder, leftBorder, rightBorder, cornerTopLeft, cornerTopRight, cornerBottomLeft, cornerBottomRight }; }
        }

        /// <summary>
        /// The header's right-click menu: snap to screen and stay on top.
        /// </summary>
        private ContextMenuStrip HeaderMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem snap = new ToolStripMenuItem { CheckOnClick = true };
            ToolStripMenuItem onTop = new ToolStripMenuItem { CheckOnClick = true };
            snap.Click += (s, e) => SnapToScreen = snap.Checked;
            onTop.Click += (s, e) => TopMost = onTop.Checked;
            menu.Items.AddRange(new ToolStripItem[] { snap, onTop });
            menu.Opening += (s, e) =>
            {
                snap.Text = SnaptoscreenText;
                onTop.Text = StayontopText;
                snap.Checked = snapToScreen;
                onTop.Checked = TopMost;
                e.Cancel = !TopLevel;
            };
            return menu;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            header.HeaderText = Text;
            header.Invalidate();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// A form is never made smaller than its MinimumSize, also when a view or a layout sizes
        /// it, as Windows Forms on .NET keeps every control (Mono's leaves that to the user's
        /// resizing).
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Both dimensions are clamped. With MinimumSize 200x100, a request of 150x300 becomes
            // 200x300 while x, y and specified pass through unchanged.
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The frame is rearranged, and MdiFormSizeUpdated raised, before the base raises
            // SizeChanged.
            ArrangeFrame();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Places the border strips on the edges and the header inside them, then tells the
        /// subclasses (MdiFormSizeUpdated) so they lay out their content below the header.
        /// </summary>
        private void ArrangeFrame()
        {
            // Top and bottom strips span the full width and the side strips the full height. On a
            // 300x200 form with width 2, the bottom strip sits at y 198 and the right one at x
            // 298. The corners cover the overlapping squares at the ends.
            topBorder.SetBounds(0, 0, Width, borderWidth);
            bottomBorder.SetBounds(0, Height - borderWidth, Width, borderWidth);
            leftBorder.SetBounds(0, 0, borderWidth, Height);
            rightBorder.SetBounds(Width - borderWidth, 0, borderWidth, Height);
            cornerTopLeft.SetBounds(0, 0, borderWidth, borderWidth);
            cornerTopRight.SetBounds(Width - borderWidth, 0, borderWidth, borderWidth);
            cornerBottomLeft.SetBounds(0, Height - borderWidth, borderWidth, borderWidth);
            cornerBottomRight.SetBounds(Width - borderWidth, Height - borderWidth, borderWidth, borderWidth);
            // The corners are brought to the front so a press on a corner reaches the corner
            // panel, which resizes two edges, rather than the edge strip beneath it.
            foreach (FixPointPanel corner in new[] { cornerTopLeft, cornerTopRight, cornerBottomLeft, cornerBottomRight })
                corner.BringToFront();
            // The header sits inside border plus padding on both sides. Math.Max keeps its width
            // at 0 instead of negative on a form narrower than twice the inset.
            int inset = borderWidth + borderPadding;
            header.SetBounds(inset, inset, Math.Max(0, Width - 2 * inset), headerHeight);
            // A hidden header is still sized and arranged, so showing it again needs no other
            // layout call.
            header.Visible = showHeader;
            header.Arrange();
            if (!InInitializeComponent)
                MdiFormSizeUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void RegisterHeaderButton(MdiFormHeaderButton button)
        {
            header.RegisterButton(button);
        }

        public void UnregisterHeaderButton(MdiFormHeaderButton button)
        {
            header.UnregisterButton(button);
        }

        #endregion

        #region behaviour flags

        [Category("MdiForm"), DefaultValue(false)]
        public bool IsDockable { get; set; }

        [Category("MdiForm"), DefaultValue(true)]
        public bool Resizeable
        {
            // Checked first in Border_FixPointMove; when false, no border resizes regardless of
            // the per-side flags.
            get { return resizeable; }
            set { resizeable = value; }
        }

        public bool ResizableTop { get; set; }
        public bool ResizableBottom { get; set; }
        public bool ResizableLeft { get; set; }
        public bool ResizableRight { get; set; }
        /// <summary>
        /// These let the top or bottom strip resize while ResizableTop or ResizableBottom is false.
        /// The corners still do not resize, because the check also requires the sender to be the
        /// edge strip itself.
        /// </summary>
        public bool ResizableTopWithoutCorner { get; set; }
        public bool ResizableBottomWithoutCorner { get; set; }

        /// <summary>
        /// Typed keys may be redirected to a search box while this form is active.
        /// </summary>
        [Category("MdiForm"), DefaultValue(true)]
        public bool AllowKeyboardRedirect { get; set; }

        /// <summary>
        /// Keyboard shortcuts fire while this form is active.
        /// </summary>
        [Category("MdiForm"), DefaultValue(true)]
        public bool UseShortCuts { get; set; }

        /// <summary>
        /// On activation the form is also brought to the front of the other windows.
        /// </summary>
        [Category("MdiForm"), DefaultValue(false)]
        public bool AggressiveOnActivated { get; set; }

        /// <summary>
        /// A form moved by its header near the working area's edges sticks to them; the sides
        /// it sticks to are SnapToScreenSide.
        /// </summary>
        [Category("MdiForm"), DefaultValue(false)]
        public bool SnapToScreen
        {
            get { return snapToScreen; }
            set
            {
                snapToScreen = value;
                // Snap returns at once when snapping is off or the form is docked, so turning it
                // off leaves the form where it is.
                Snap(snapToScreenSide);
            }
        }

        public ScreenSide SnapToScreenSide
        {
            get { return snapToScreenSide; }
            set
            {
                snapToScreenSide = value;
                // The new sides are applied right away when snapping is on; Snap writes the field
                // directly, so this setter is not re-entered.
                Snap(value);
            }
        }

        public void AlwaysOnTop()
        {
            TopMost = true;
        }

        #endregion

        #region activation

        public bool IsActive
        {
            get { return isActive; }
        }

        protected override void OnActivated(EventArgs e)
        {
            // Points at whichever MdiForm, floating or docked, was activated last.
            isActive = true;
            activeMdiForm = this;
            if (AggressiveOnActivated)
                BringToFront();
            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            isActive = false;
            // The active slot is also cleared when it holds a form docked inside this one, because
            // that form's TopLevelControl is this form.
            if (activeMdiForm == this || (activeMdiForm != null && activeMdiForm.TopLevelControl == this))
                activeMdiForm = null;
            base.OnDeactivate(e);
        }

        /// <summary>
        /// A docked form gets no window activation; focus entering and leaving it counts instead.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Docked forms get no window activation, so focus entering them raises it. The
            // isActive check keeps it from firing twice.
            if (!TopLevel && !isActive)
                OnActivated(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!TopLevel && isActive)
                OnDeactivate(e);
        }

        private void Header_MouseDown(object sender, MouseEventArgs e)
        {
            // A floating form activates its window; a docked one can only take focus.
            if (TopLevel)
                Activate();
            else
                Focus();
        }

        public void BeginShowAndActivate()
        {
            // Queued onto the form's thread, so any thread may call it, provided the handle
            // exists. A minimized form is restored before activation.
            BeginInvoke(new MethodInvoker(delegate
            {
                Show();
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Activate();
            }));
        }

        public void InvokeCenterToParent()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(CenterToParent));
            else
                CenterToParent();
        }

        public void InvokeCenterToScreen()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(CenterToScreen));
            else
                CenterToScreen();
        }

        public void ShowCenteredOwner(Form owner)
        {
            Owner = owner;
            CenterToOwner(owner);
            Show();
        }

        public void CenterToOwner(Form owner)
        {
            // Centers on the owner without clamping to the screen. For an owner at (100,100) sized
            // 800x600 and a 400x300 form, the location is (300,250).
            Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
        }

        /// <summary>
        /// True when the screen point lies on the form.
        /// </summary>
        public bool Spans(Point screenPoint)
        {
            // A floating form's Bounds are already screen coordinates. A docked form's Bounds are
            // relative to its container, so its client area is converted to screen coordinates
            // instead.
            return Visible && (TopLevel ? Bounds : RectangleToScreen(ClientRectangle)).Contains(screenPoint);
        }

        /// <summary>
        /// A mouse press on an inactive form, seen by the hook, activates it.
        /// </summary>
        protected void PerformActivationOnGlobalMouseActivity(MouseActivityEventArgs e)
        {
            // The hook reports mouse activity anywhere on screen; only an inactive form under the
            // pointer reacts to it.
            if (!isActive && Spans(e.Location))
            {
                if (TopLevel)
                    Activate();
                else
                    Focus();
            }
        }

        private void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Every registered form receives each hook key event; only the active, visible one
            // forwards it to MdiFormKeyDown.
            if (isActive && Visible)
                OnMdiFormKeyDown(e);
        }

        /// <summary>A key pressed while this form is active; raises MdiFormKeyDown.</summary>
        protected virtual void OnMdiFormKeyDown(KeyEventArgs e)
        {
            MdiFormKeyDown?.Invoke(this, e);
        }

        private void HookManager_OnMouseActivity(object sender, MouseActivityEventArgs e)
        {
            // Forwarded only when a handler is attached, the handle exists and the pointer lies on
            // this form.
            if (MdiFormMouseActivity != null && IsHandleCreated && Spans(e.Location))
                MdiFormMouseActivity(this, e);
        }

        #endregion

        #region docking

        /// <summary>
        /// The control docked forms are placed in; null for a form that takes no children.
        /// </summary>
        public Control MdiChildrenControl
        {
            get { return mdiChildrenControl; }
            protected set { mdiChildrenControl = value; }
        }

        public new bool IsMdiChild
        {
            get { return mdiParent != null; }
        }

        /// <summary>
        /// Setting a parent docks the form into the parent's MdiChildrenControl, clearing it
        /// floats it again as a window of its own.
        /// </summary>
        public new virtual MdiForm MdiParent
        {
            get { return mdiParent; }
            set
            {
                // Assigning the current parent or the form itself does nothing and raises no
                // events.
                if (value == mdiParent || value == this)
                    return;
                MdiForm old = mdiParent;
                // Captured once, so both the removed and the added event report where the pointer
                // was when the change began.
                Point mouse = Cursor.Position;
                if (old != null)
                {
                    // The on-screen client area is taken while still docked, so the form keeps its
                    // screen position after it becomes a window again.
                    Rectangle screen = RectangleToScreen(ClientRectangle);
                    // The old container hears BeforeMdiChildRemove while the form is still its
                    // child, and MdiChildRemoved only after the form floats.
                    old.OnBeforeMdiChildRemove(EventArgs.Empty);
                    mdiParent = null;
                    old.MdiChildrenControl.Controls.Remove(this);
                    // TopLevel is set first so the following Bounds are read as screen
                    // coordinates.
                    TopLevel = true;
                    Bounds = screen;
                    old.OnMdiChildRemoved(new MdiFormEventArgs(this, mouse));
                }
                // If value has no MdiChildrenControl, the form stays floating and MdiParentChanged
                // is still raised.
                if (value != null && value.MdiChildrenControl != null)
                {
                    value.OnBeforeMdiChildAdd(EventArgs.Empty);
                    mdiParent = value;
                    // Windows Forms refuses to add a top-level control to another control, so
                    // TopLevel is cleared before the Add.
                    TopLevel = false;
                    value.MdiChildrenControl.Controls.Add(this);
                    // The newly docked form goes on top of its siblings in the container.
                    BringToFront();
                    value.OnMdiChildAdded(new MdiFormEventArgs(this, mouse));
                }
                OnMdiParentChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Docks mdiChild into this form.
        /// </summary>
        public virtual void DockMdiForm(MdiForm mdiChild)
        {
            // Goes through the MdiParent setter, so a form docked elsewhere first leaves that
            // container.
            mdiChild.MdiParent = this;
        }

        public virtual void UndockMdiForm(MdiForm mdiChild)
        {
            // Only undocks a form docked in this container; any other form is left alone.
            if (mdiChild.MdiParent == this)
                mdiChild.MdiParent = null;
        }

        /// <summary>
        /// A new container for this form and another one dropped on it; a plain MdiForm has none.
        /// </summary>
        public virtual MdiForm NewMdiContainer()
        {
            // A null result makes DropOnFloatingForm do nothing.
            return null;
        }

        public virtual void Maximize()
        {
            // Toggles between maximized and normal; docked forms ignore it.
            if (TopLevel)
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        /// <summary>
        /// Called by a close button of the form; closes it unless a subclass decides otherwise.
        /// </summary>
        protected virtual void OnClose()
        {
            Close();
        }

        protected virtual void fixPointHeader_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Maximize();
        }

        /// <summary>
        /// The form was dragged out of its container by the header: it floats again, under the
        /// pointer.
        /// </summary>
        protected virtual void OnUndockedWithMouseOnHeader(EventArgs e)
        {
            Point mouse = Cursor.Position;
            MdiParent = null;
            // Centers the header on the pointer. With the pointer at (500,400), width 300, header
            // top 2 and height 20, the location becomes (350,388).
            Location = new Point(mouse.X - Width / 2, mouse.Y - header.Top - header.Height / 2);
            Show();
        }

        protected virtual void OnMdiParentChanged(EventArgs e)
        {
            MdiParentChanged?.Invoke(this, e);
        }

        protected virtual void OnMdiChildAdded(MdiFormEventArgs e)
        {
            MdiChildAdded?.Invoke(this, e);
        }

        protected virtual void OnMdiChildRemoved(MdiFormEventArgs e)
        {
            MdiChildRemoved?.Invoke(this, e);
        }

        protected virtual void OnMdiChildOver(MdiFormEventArgs e)
        {
            MdiChildOver?.Invoke(this, e);
        }

        protected virtual void OnMdiChildLeave(MdiFormEventArgs e)
        {
            MdiChildLeave?.Invoke(this, e);
        }

        protected virtual void OnBeforeMdiChildAdd(EventArgs e)
        {
            BeforeMdiChildAdd?.Invoke(this, e);
        }

        protected virtual void OnBeforeMdiChildRemove(EventArgs e)
        {
            BeforeMdiChildRemove?.Invoke(this, e);
        }

        /// <summary>
        /// Moves the form with the header; a docked form is undocked instead. While a dockable
        /// form moves, the container under the pointer is told.
        /// </summary>
        private void Header_FixPointMove(object sender, FixPointEventArgs e)
        {
            if (IsMdiChild)
            {
                // A docked form never moves by its header. A dockable one undocks when a move
                // event reports more than 4 pixels on either axis; a non-dockable one ignores the
                // drag.
                if (IsDockable && (Math.Abs(e.Dx) > 4 || Math.Abs(e.Dy) > 4))
                    OnUndockedWithMouseOnHeader(EventArgs.Empty);
                return;
            }
            HandleHeaderMove(e);
        }

        /// <summary>
        /// Moves the free form by the header drag, snapping to the screen edges when that is on;
        /// a form that snaps to other forms overrides it.
        /// </summary>
        protected virtual void HandleHeaderMove(FixPointEventArgs e)
        {
            // Maximized or minimized forms are not moved.
            if (WindowState != FormWindowState.Normal)
                return;
            Location = new Point(Left + e.Dx, Top + e.Dy);
            if (snapToScreen)
                Snap(ScreenSide.None);
            if (IsDockable)
            {
                // The target is found under the pointer, not under the form's bounds.
                MdiForm target = FindDockTarget(Cursor.Position);
                // MdiChildLeave goes to the old target only when the target changes, while
                // MdiChildOver goes to the current one on every move.
                if (target != dockTarget)
                {
                    dockTarget?.OnMdiChildLeave(new MdiFormEventArgs(this, Cursor.Position));
                    dockTarget = target;
                }
                dockTarget?.OnMdiChildOver(new MdiFormEventArgs(this, Cursor.Position));
            }
        }

        private void Header_FixPointReleased(object sender, FixPointEventArgs e)
        {
            // Cleared before docking so the next drag starts without a stale target.
            MdiForm target = dockTarget;
            dockTarget = null;
            if (target != null)
            {
                // The container receives MdiChildLeave before the dock, closing the run of
                // MdiChildOver events it got during the drag.
                target.OnMdiChildLeave(new MdiFormEventArgs(this, Cursor.Position));
                target.DockMdiForm(this);
            }
            else if (IsDockable && !IsMdiChild)
                DropOnFloatingForm(Cursor.Position);
        }

        /// <summary>
        /// Dropped on another floating dockable form, both go into a new container made by that
        /// form (NewMdiContainer), in its place.
        /// </summary>
        private void DropOnFloatingForm(Point screenPoint)
        {
            // Only another floating, dockable form without its own children control under the
            // pointer qualifies; the first one in registration order wins.
            MdiForm other = MdiForms.FirstOrDefault(f => f != this && f.IsDockable && f.TopLevel && f.MdiChildrenControl == null && f.Spans(screenPoint));
            MdiForm container = other?.NewMdiContainer();
            if (container == null)
                return;
            // The container takes the other form's place and is shown before docking. The other
            // form is docked first, then this one.
            container.Bounds = other.Bounds;
            container.Show();
            container.DockMdiForm(other);
            container.DockMdiForm(this);
        }

        private MdiForm FindDockTarget(Point screenPoint)
        {
            // Picks the first registered visible form, other than this one, whose children control
            // has a handle and contains the point on screen.
            foreach (MdiForm form in MdiForms)
            {
                Control children = form.MdiChildrenControl;
                if (form != this && form.Visible && children != null && children.IsHandleCreated
                    && children.RectangleToScreen(children.ClientRectangle).Contains(screenPoint))
                    return form;
            }
            return null;
        }

        private void Border_FixPointMove(object sender, FixPointEventArgs e)
        {
            // Docked, non-resizeable and maximized or minimized forms are not resized.
            if (!resizeable || IsMdiChild || WindowState != FormWindowState.Normal)
                return;
            Rectangle b = Bounds;
            // A corner sets two flags; for example, cornerTopLeft sets both left and top.
            bool left = sender == leftBorder || sender == cornerTopLeft || sender == cornerBottomLeft;
            bool right = sender == rightBorder || sender == cornerTopRight || sender == cornerBottomRight;
            bool top = sender == topBorder || sender == cornerTopLeft || sender == cornerTopRight;
            bool bottom = sender == bottomBorder || sender == cornerBottomLeft || sender == cornerBottomRight;
            // Left and top drags move the origin and shrink the size, and are skipped once the
            // minimum would be passed, so the opposite edge stays put. Bounds (100,100,400,300)
            // with Dx 10 become (110,100,390,300).
            if (left && ResizableLeft && b.Width - e.Dx >= MinimumSize.Width)
                b = new Rectangle(b.X + e.Dx, b.Y, b.Width - e.Dx, b.Height);
            if (right && ResizableRight)
                b.Width += e.Dx;
            if (top && (ResizableTop || ResizableTopWithoutCorner && sender == topBorder) && b.Height - e.Dy >= MinimumSize.Height)
                b = new Rectangle(b.X, b.Y + e.Dy, b.Width, b.Height - e.Dy);
            if (bottom && (ResizableBottom || ResizableBottomWithoutCorner && sender == bottomBorder))
                b.Height += e.Dy;
            // One Bounds assignment per event; SetBoundsCore then clamps the right and bottom
            // growth to MinimumSize.
            Bounds = b;
        }

        /// <summary>
        /// Sticks the form to the sides of the working area in side, and to those it is within
        /// 10 pixels of, and records them in SnapToScreenSide.
        /// </summary>
        private void Snap(ScreenSide side)
        {
            // With snapping off or the form docked, nothing moves and SnapToScreenSide keeps its
            // value.
            if (!snapToScreen || !TopLevel)
                return;
            Rectangle area = Screen.FromControl(this).WorkingArea;
            Point p = Location;
            // Left wins over right, and top over bottom. With the working area's left at 0, a form
            // at X 7 moves to X 0 and Left is added. With the area's right at 1920, a 300-wide
            // form at X 1615 is 5 pixels away and moves to 1620.
            if ((side & ScreenSide.Left) != 0 || Math.Abs(p.X - area.Left) < 10)
            {
                p.X = area.Left;
                side |= ScreenSide.Left;
            }
            else if ((side & ScreenSide.Right) != 0 || Math.Abs(area.Right - (p.X + Width)) < 10)
            {
                p.X = area.Right - Width;
                side |= ScreenSide.Right;
            }
            if ((side & ScreenSide.Top) != 0 || Math.Abs(p.Y - area.Top) < 10)
            {
                p.Y = area.Top;
                side |= ScreenSide.Top;
            }
            else if ((side & ScreenSide.Bottom) != 0 || Math.Abs(area.Bottom - (p.Y + Height)) < 10)
            {
                p.Y = area.Bottom - Height;
                side |= ScreenSide.Bottom;
            }
            // Stores side with any flags added here, writing the field so the setter is not
            // re-entered.
            snapToScreenSide = side;
            Location = p;
        }

        #endregion

        #region IDesignable

        /// <summary>
        /// The form offers no child designables to the view; a view can only move and resize it
        /// through the AddTo methods.
        /// </summary>
        public bool AutoExpand
        {
            get { return false; }
        }

        public int DesignIndex { get; set; }

        public int[] DesignablesSizes { get; set; }

        public IEnumerable<IDesignable> Designables
        {
            get { yield break; }
        }

        public int DesignablesCount
        {
            get { return 0; }
        }

        public AnchorStyles DesignAnchor { get; set; }

        void IDesignable.ResumeLayout()
        {
            // Forwards the interface call to Control.ResumeLayout.
            ResumeLayout();
        }

        public void AddToLeft(int dx)
        {
            // AddToLeft and AddToTop move the whole form, while AddToRight and AddToBottom change
            // its width and height.
            Left += dx;
        }

        public void AddToRight(int dx)
        {
            Width += dx;
        }

        public void AddToTop(int dy)
        {
            Top += dy;
        }

        public void AddToBottom(int dy)
        {
            Height += dy;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Runs on every Dispose call, whatever disposing is. It unregisters the form, clears
            // the active slot if it holds this form, and detaches the static hook handlers before
            // the base disposes.
            lock (mdiForms)
                mdiForms.Remove(this);
            if (activeMdiForm == this)
                activeMdiForm = null;
            HookManager.KeyDown -= HookManager_KeyDown;
            HookManager.OnMouseActivity -= HookManager_OnMouseActivity;
            base.Dispose(disposing);
        }
    }
}
