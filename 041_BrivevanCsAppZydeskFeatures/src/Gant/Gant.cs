/*
 * An MDI child window that hosts a grid of users, with a scrollable legend strip above it and a
 * busy-time panel below. It re-raises the grid's selection, mouse and context-menu activity, plus
 * arrow-key presses, as its own events. Columns enter through RegisterColumn: each non-primary
 * column is announced via GantColumnAdded so the column settings can list it. Columns whose TextId
 * is in the list loaded by SetGantConfig are then removed from the grid again. SetPanels
 * recomputes the vertical layout when the form resizes, when the busy panel changes size, or when
 * the legend strip is shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    using User = Brivevan.Cs.Mod.User.User;
    class Gant : MdiChildForm, IGant<User>
    {
        #region Members

        private ToolTip toolTip;
        /// <summary>
        /// Last tooltip text applied, kept so that repeats can be skipped. It starts as an empty
        /// string.
        /// </summary>
        private string _last = "";
        private GridSource<User> source;
        private Panel gantPanel;
        private System.ComponentModel.IContainer components;
        private Busypanel busyPanel;
        private LegendPanel legendpanel;
        private LeftRightScroller toolStrip2;
        /// <summary>
        /// TextIds of columns to drop from the grid. SetGantConfig fills it and RegisterColumn
        /// checks it.
        /// </summary>
        private List<string> gantconfiglist = new List<string>();
        private bool legendToolstripVisible = true;
        private MdiGrid<User> gant;
        #endregion

        #region Overrides

        public override Color ToolStripBackColor
        {
            get => base.ToolStripBackColor;
            set
            {
                // Keeps the legend strip's color in step with the main tool strip.
                base.ToolStripBackColor = value;
                this.toolStrip2.BackColor = value;
            }
        }

        #endregion

        #region Properties

        public GridSource<User> Source
        {
            get { return this.source; }
        }

        public MdiGrid<User> Grid
        {
            get { return this.gant; }
        }

        public ControlDesigner Designer
        {
            get { return this.gant.Designer; }
        }

        public bool HasSelection
        {
            get { return this.gant.HasSelection; } 
        }

        public IEnumerable<User> Selected
        {
            get { return this.gant.Selected; }
        }

        public User LastSelected
        {
            get { return this.gant.LastSelected; }
        }

        public void RegisterLegend(LegendItem item)
        {
            this.legendpanel.AddLegendItem(item);
        }

        public void RegisterLegends(LegendItem[] items)
        {
            this.legendpanel.AddLegendItems(items);
        }

        public void UnregisterLegend(LegendItem item)
        {
            this.legendpanel.RemoveLegendItem(item);
        }

        public void UnregisterLegends(LegendItem[] items)
        {
            this.legendpanel.RemoveLegendItems(items);
        }

        /// <summary>
        /// if visible, the top left toolstrip above the environment legend will be visible too
        /// </summary>
        public bool LegendToolstripVisible
        {
            get { return this.legendToolstripVisible; }
            set
            {
                // SetPanels then moves the grid panel to the top when the strip is hidden, or
                // below the strip when it is shown.
                this.legendToolstripVisible = value;
                this.toolStrip2.Visible = value;
                this.SetPanels();
            }
        }

        /// <summary>
        /// Enumerates Grid.View lazily, so the rows reflect the view at iteration time rather than
        /// at property access.
        /// </summary>
        public IEnumerable<User> CurrentView
        {
            get
            {
                foreach (var item in this.Grid.View)
                    yield return item;
            }
        }


        /// <summary>
        /// z.B der Busypanel-Balken
        /// </summary>
        public Panel BusyTimePanel
        {
            get { return this.busyPanel; }
        }

        #endregion

        #region Events

        public event EventHandler SelectedChanged;

        public event EventHandler KeyArrowLeftPressed;

        public event EventHandler KeyArrowRightPressed;

        public event GridContextMenuStripOpeningEventHandler<User> GridContextMenuStripOpening;

        public event EventHandler SelectCurrentDate;

        public event GantColumnAddedHandler GantColumnAdded;

        public event SelectColumnEventHandler SelectColumn;
        #endregion

        #region Methoden

        public Gant(LanguageConfig langconfig)
            : base("Gant")
        {
            // The flag is raised only while the designer setup runs.
            this.InInitializeComponent = true;

            this.InitializeComponent();

            this.InInitializeComponent = false;

            // toolStrip2 comes from InitializeComponent, so the legend panel must be created
            // afterwards. Setting LegendToolstripVisible here also runs the first SetPanels.
            this.legendpanel = new LegendPanel();
            this.toolStrip2.SetControl(this.legendpanel);
            this.LegendToolstripVisible = true;

            this.source = new GridSource<User>();

            // The source is created first because the grid is built on it.
            this.gant = new MdiGrid<User>(this.source);
            this.gant.SelectionChanged += this.gant_SelectedChanged;
            // The grid sits inside gantPanel, so SetPanels sizes the grid by sizing that panel.
            this.gant.DockToControl(this.gantPanel);
            // The grid's mouse events are re-raised as the form's own, and the explicit IGant
            // events below expose those.
            this.gant.MouseDoubleClick += this.gant_MouseDoubleClick;
            this.gant.MouseHover += this.gant_MouseHover;
            this.gant.MouseMove += this.gant_MouseMove;
            this.gant.GridContextMenuStripOpening += this.gant_GridContextMenuStripOpening;
            this.gant.DeselectPrimaryTooltip = langconfig.EntryString(LanguageIdentifiers.gantt_deselectprimary_tooltip);
            
            this.MdiFormKeyDown += Gant_MdiFormKeyDown;

            this.Name = langconfig.EntryString(LanguageIdentifiers.time_window);
            this.Text = langconfig.EntryString(LanguageIdentifiers.time_window);
            this.Deactivate += Gant_Deactivate;
        }

        /// <summary>
        /// Selection is cleared only when focus moves to AgentOverviewHost or QueueOverviewHost.
        /// Activating any other child form keeps it.
        /// </summary>
        private void Gant_Deactivate(object sender, EventArgs e)
        {
            if (Brivevan.Cs.Mod.Form.MdiChildForm.ActiveMdiChildForm?.Name == "AgentOverviewHost"
                || Brivevan.Cs.Mod.Form.MdiChildForm.ActiveMdiChildForm?.Name == "QueueOverviewHost")
            {
                Log.LogOkLowLevel("Gant", $"Gant_Deactivate. ActiveMdiChildForm = {Brivevan.Cs.Mod.Form.MdiChildForm.ActiveMdiChildForm.Name}");
                this.Grid.UnselectAll();
            }
        }

        private void Gant_MdiFormKeyDown(object sender, KeyEventArgs e)
        {
            // Alt combinations are ignored. KeyData includes modifiers, so Shift+Left or
            // Ctrl+Right match neither case.
            if ((ModifierKeys & Keys.Alt) == 0)
            {
                switch (e.KeyData)
                {
                    case Keys.Left:
                        this.OnKeyArrowLeftPressed(EventArgs.Empty);
                        break;
                    case Keys.Right:
                        this.OnKeyArrowRightPressed(EventArgs.Empty);
                        break;
                }
            }
        }

        /// <summary>
        /// Designer layout. Positions and heights set here are starting values that SetPanels
        /// overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gantPanel = new System.Windows.Forms.Panel();
            this.busyPanel = new Brivevan.Cs.App.Zydesk.Features.Gant.Gant.Busypanel();
            this.toolStrip2 = new Brivevan.Cs.Lib.Windows.Forms.LeftRightScroller();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.busyPanel);
            this.panel1.Controls.Add(this.gantPanel);
            this.panel1.Size = new System.Drawing.Size(271, 293);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 50;
            this.toolTip.ReshowDelay = 100;
            // 
            // gantPanel
            // 
            this.gantPanel.Location = new System.Drawing.Point(0, 31);
            this.gantPanel.Name = "gantPanel";
            this.gantPanel.Size = new System.Drawing.Size(267, 247);
            this.gantPanel.TabIndex = 0;
            // 
            // busyPanel
            // 
            this.busyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.busyPanel.Location = new System.Drawing.Point(0, 278);
            this.busyPanel.Name = "busyPanel";
            this.busyPanel.Size = new System.Drawing.Size(267, 15);
            this.busyPanel.TabIndex = 1;
            this.busyPanel.SizeChanged += new System.EventHandler(this.busyPanel_SizeChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(271, 30);
            this.toolStrip2.TabIndex = 2;
            // 
            // Gant
            // 
            this.ClientSize = new System.Drawing.Size(273, 313);
            this.DesignablesSizes = new int[0];
            this.DockPosition = Brivevan.Cs.Lib.Windows.Forms.DockPosition.Left;
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Name = "Gant";
            this.Text = "Time";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// For Testing!
        /// </summary>
        public User RowFromScreenIndex(int rowIndex)
        {
            // Maps a screen row index to the user shown in that row.
            return this.gant.RowFromScreenIndex(rowIndex);
        }

        /// <summary>
        /// For Testing!
        /// </summary>
        public Point PointToClient(Point p)
        {
            // Coordinates are relative to the grid, not to the form.
            return this.gant.PointToClient(p);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.SetPanels();
        }

        private void busyPanel_SizeChanged(object sender, EventArgs e)
        {
            this.SetPanels();
        }

        /// <summary>
        /// Stacks the grid panel and the busy panel inside panel1, both at panel1's full width,
        /// with one pixel between the grid and the busy panel.
        /// </summary>
        private void SetPanels()
        {
            // Guards against calls made before the designer-created panels exist.
            if (this.panel1 != null)
            {
                if (this.gantPanel != null)
                {
                    this.gantPanel.Width = this.panel1.Width;
                    if (this.LegendToolstripVisible)
                    {
                        this.gantPanel.Top = this.toolStrip2.Height;
                    
                        // Example: with panel1 293 high, a busy panel of 15 and a strip of 30, the
                        // grid gets top 30 and height 293-15-30-2 = 246.
                        this.gantPanel.Height = this.panel1.Height - this.busyPanel.Height - this.toolStrip2.Height - 2;
                    }
                    else
                    {
                        this.gantPanel.Top = 0;
                        // Without the strip, the same sizes give top 0 and height 293-15-2 = 276.
                        this.gantPanel.Height = this.panel1.Height - this.busyPanel.Height - 2;
                    }
                }

                if (this.busyPanel != null)
                {
                    this.busyPanel.Width = this.panel1.Width;
                    // Continuing the example: the busy panel top is 30+246+1 = 277, so it ends at
                    // 292 and leaves one pixel at the bottom.
                    this.busyPanel.Top = this.gantPanel.Bottom + 1;
                }
            }
        }

        public void SetToolTip(string tip)
        {
            // Identical text is skipped, so repeated calls with the same tip neither clear nor
            // reset the tooltip.
            if (!this._last.Equals(tip))
            {
                this.toolTip.RemoveAll();
                this.toolTip.SetToolTip(this.gant, tip);
                this._last = tip;
            }
        }

        /// <summary>
        /// Raises SelectColumn only when called. Nothing in this form calls it.
        /// </summary>
        public void OnSelectColumn(string columnId)
        {
            if (this.SelectColumn != null)
                this.SelectColumn(this, columnId);
        }

        /// <summary>
        /// GantColumnConfig listens to this event and adds the column to its selectable list.
        /// </summary>
        public void RegisterGantColumn(IGridColumn<User> column)
        {
            if (this.GantColumnAdded != null)
                this.GantColumnAdded(this, column);    
        }

        /// <summary>
        /// The column is always added to the grid first and announced before any removal, so the
        /// settings list it even when it is hidden. SetGantConfig must already have run for a
        /// column to be hidden on registration.
        /// </summary>
        public void RegisterColumn(IGridColumn<User> column)
        {
            this.Grid.AddColumn(column);

            // Primary columns are never announced and never appear in the column settings.
            if (!column.IsPrimary)
                this.RegisterGantColumn(column);
            
            // Columns with an empty TextId are never removed.
            if(column.TextId != "" )
            {
                if (gantconfiglist.IndexOf(column.TextId) >= 0)
                    this.Grid.RemoveColumn(column);
            }
        }

        public void UpdateExpandCollapseColumns(string id)
        {
            this.Grid.GridColumnsDefined(id);
        }

        /// <summary>
        /// lädt aus der Config-Datei die oben gewählten gant-columns, die
        /// später aus dem Grid entfernt werden sollen. Siehe RegisterColumn(IGridColumn<User> column)
        /// </summary>
        public void SetGantConfig(string s)
        {
            // Replaces the previous list: "colA;colB" gives ["colA","colB"], and null or "" gives
            // an empty list. This is the same format GantColumnConfigControl.ToString writes.
            gantconfiglist.Clear();
            if (!string.IsNullOrEmpty(s))
            {
                foreach (var c in s.Split(';').DefaultIfEmpty(s))
                    gantconfiglist.Add(c);
            }
        }

        public void Invalidate(User user)
        {
            this.gant.Invalidate(user);
        }

        public void SelectAll()
        {
            this.gant.SelectAll();
        }

        public void UnselectAll()
        {
            this.gant.UnselectAll();
        }

        /// <summary>
        /// Only raises SelectCurrentDate. Any date handling is left to its subscribers.
        /// </summary>
        public void SelCurrentDate()
        {
            if (this.SelectCurrentDate != null)
                this.SelectCurrentDate(this, EventArgs.Empty);    
        }

        private void gant_SelectedChanged(object sender, EventArgs e)
        {
            // Re-raised with this form as sender, not the grid.
            this.OnSelectedChanged(e);
        }

        private void OnSelectedChanged(EventArgs e)
        {
            if (this.SelectedChanged != null)
                this.SelectedChanged(this, e);
        }

        private void gant_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void gant_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDoubleClick(e);
        }

        private void gant_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        private void gant_GridContextMenuStripOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            this.OnGridContextMenuStripOpening(e);
        }

        private void OnGridContextMenuStripOpening(GridContextMenuStripOpeningEventArgs<User> e)
        {
            if (this.GridContextMenuStripOpening != null)
                this.GridContextMenuStripOpening(this, e);
        }

        private void OnKeyArrowLeftPressed(EventArgs e)
        {
            if (this.KeyArrowLeftPressed != null)
                this.KeyArrowLeftPressed(this, e);
        }

        private void OnKeyArrowRightPressed(EventArgs e)
        {
            if (this.KeyArrowRightPressed != null)
                this.KeyArrowRightPressed(this, e);
        }

        #region Events: IGant<User>

        /// <summary>
        /// These explicit events alias the form's own Control events, which the grid handlers above
        /// raise through OnMouseHover, OnMouseDoubleClick and OnMouseMove. IGant subscribers
        /// therefore receive the grid's mouse activity.
        /// </summary>
        event EventHandler IGant<User>.MouseHover
        {
            add { this.MouseHover += value; }
            remove { this.MouseHover -= value; }
        }

        event MouseEventHandler IGant<User>.MouseDoubleClick
        {
            add { this.MouseDoubleClick += value; }
            remove { this.MouseDoubleClick -= value; }
        }

        event MouseEventHandler IGant<User>.MouseMove
        {
            add { this.MouseMove += value; }
            remove { this.MouseMove -= value; }
        }

        #endregion

        #endregion

        #region Klassen und Strukturen

        public class Busypanel : Panel
        {
            /// <summary>
            /// All painting happens in WM_PAINT, double-buffered and drawn by the control itself,
            /// which reduces flicker when the bar is redrawn.
            /// </summary>
            public Busypanel()
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.UserPaint, true);
            }
        }

        #endregion
    }
}
