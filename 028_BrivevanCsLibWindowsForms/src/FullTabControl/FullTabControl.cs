/*
 * Hosts a strip of tabs across the top and, below it, one TabControl page per tab, of which only
 * the page for the selected tab is visible. Pages are added both to this control's Controls and to
 * the Tabs strip. The strip also receives the same Style instance, so the Tab* colour and height
 * properties here write straight into what the strip was given. Setting Selected or
 * SelectedControl only forwards to the strip. The selected field changes only when the strip
 * raises TabSelected, which swaps page visibility and raises TabChanged. A page's MinSizeChanged
 * event is passed on as TabChanged too.
 */
namespace Brivevan.Cs.Lib.Windows.Forms.FullTabControl
{
   using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class FullTabControl : System.Windows.Forms.UserControl
{
    #region Variables

    /// <summary>
    /// Current tab. It is written only in tabs_TabSelected, so the public Selected setter changes
    /// it only through the strip's TabSelected event.
    /// </summary>
    private Tab selected;

    /// <summary>
    /// Last Height recorded while the selected page did not force its minimum height.
    /// </summary>
    private int userHeight;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Tab strip built in InitializeComponent and docked to the top. Its Bottom is the y position
    /// at which each new page is placed.
    /// </summary>
    private Tabs tabs;

    #endregion

    #region Events

    public event EventHandler<TabControlEventArgs> TabAdded;

    public event EventHandler<TabControlEventArgs> TabRemoved;

    /// <summary>
    /// Raised after every TabSelected notification from the strip, even when the same tab is
    /// reported again, and whenever a page raises MinSizeChanged.
    /// </summary>
    public event EventHandler TabChanged;
    #endregion

    #region Properties

    [Category("FullTabControl")]
    public int TabHeight
    {
        get
        {
            return this.style.Height;
        }
        // Updates the shared Style and resizes the strip to match. Pages that were already added
        // are not moved here; only pages added later start at the new tabs.Bottom.
        set
        {
            this.style.Height = value;
            this.tabs.Height = style.Height;
        }
    }

    /// <summary>
    /// Like the colour and radius properties that follow, this only writes into the Style object
    /// that the constructor handed to the strip.
    /// </summary>
    [Category("FullTabControl")]
    public System.Drawing.Color TabTopColor
    {
        get { return this.style.TopColor; }
        set { this.style.TopColor = value; }
    }

    [Category("FullTabControl")]
    public System.Drawing.Color TabBottomColor
    {
        get { return this.style.BottomColor; }
        set { this.style.BottomColor = value; }
    }

    [Category("FullTabControl")]
    public System.Drawing.Color TabSelectedColor
    {
        get { return this.style.SelectedColor; }
        set { this.style.SelectedColor = value; }
    }

    [Category("FullTabControl")]
    public int TabCornerRadius
    {
        get { return this.style.CornerRadius; }
        set { this.style.CornerRadius = value; }
    }

    [Category("FullTabControl")]
    public System.Drawing.Color TextColor
    {
        get { return this.style.TextColor; }
        set { this.style.TextColor = value; }
    }

    [Category("FullTabControl")]
    public System.Drawing.Color SelectedTextColor
    {
        get { return this.style.SelectedTextColor; }
        set { this.style.SelectedTextColor = value; }
    }

    [Category("FullTabControl")]
    public System.Drawing.Color OutlineColor
    {
        get { return this.style.OutlineColor; }
        set { this.style.OutlineColor = value; }
    }

    private void control_MinSizeChanged(object sender, EventArgs e)
    {
        this.OnTabChanged();
    }

    public Tabs TabsControl
    {
        get { return this.tabs; }
    }

    public Tab Selected
    {
        get { return selected; }
        // The != here compares references, because Tab overrides Equals but not the operator. The
        // new tab becomes selected only once the strip calls back through TabSelected.
        set
        {
            if (value != this.selected)
            {
                this.tabs.Selected = value;
            }
        }
    }

    public TabControl SelectedControl
    {
        get
        {
            if (this.selected != null)
            {
                return this.selected.Control;
            }

            return null;
        }
        // Looks up the Tab that owns the given page through tabs.Find and asks the strip to select
        // it.
        set { this.tabs.Selected = this.tabs.Find(value); }
    }

    private void OnTabChanged()
    {
        if (this.TabChanged != null)
        {
            this.TabChanged(this, EventArgs.Empty);
        }
    }
    #endregion

    /// <summary>
    /// Created by the field initializer before the constructor body runs, so it already exists when
    /// it is handed to the strip.
    /// </summary>
    private Style style = new Style();
    public FullTabControl()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        // Hooked before any tab exists. Without this handler the selected field and page
        // visibility would never follow the strip.
        this.tabs.TabSelected += new Tabs.TabSelectedEventHandler(this.tabs_TabSelected);

        this.tabs.Style = this.style;

        this.tabs.Height = style.Height;

        this.SizeChanged += new System.EventHandler(this.FullTabControl_SizeChanged);
    }

    private void FullTabControl_SizeChanged(object sender, System.EventArgs e)
    {
        // The height is remembered only while a tab is selected and its page reports
        // ForceMinHeight as false.
        if (this.selected != null && this.selected.Control.ForceMinHeight == false)
        {
            this.userHeight = this.Height;
        }
    }

    #region Event Handlng

    private void tabs_TabSelected(Tab tab)
    {
        if (tab != this.selected)
        {
            // The previous tab may already have been removed from the strip. In that case its page
            // is left untouched instead of being hidden.
            if (this.selected != null &&
                this.tabs.Contains(this.selected))
            {
                this.selected.Control.Visible = false;
            }

            this.selected = tab;

            if (this.selected != null)
            {
                this.selected.Control.Visible = true;
            }
        }

        // Raised outside the if block, so a repeated selection of the current tab still notifies
        // listeners.
        this.OnTabChanged();
    }
    #endregion

    #region Public Methods (Edit FullTab control)

    public void AddTab(string tabid, TabControl control, string text)
    {
        this.Controls.Add(control);
        // Controls already holds the strip, so the count is 2 only after the first page is added.
        // That page starts visible, and every later page starts hidden.
        control.Visible = this.Controls.Count == 2;
        control.Location = new Point(0, this.tabs.Bottom);
        control.Width = this.tabs.Width;
        // The page fills the area below the strip. With the designer sizes of 166 and 28 this
        // gives 166 - 28 = 138.
        control.Height = this.Height - this.tabs.Height;
        control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        control.MinSizeChanged += new EventHandler(this.control_MinSizeChanged);

        var tab = this.tabs.AddTab(tabid, control, text);

        this.OnTabAdded(tab);
    }

    public void RemoveTab(Tab tab)
    {
        // Removing a new delegate with the same target and method detaches the one attached in
        // AddTab.
        tab.Control.MinSizeChanged -= new EventHandler(this.control_MinSizeChanged);

        this.tabs.RemoveTab(tab);
        this.Controls.Remove(tab.Control);

        this.OnTabRemoved(tab);
    }

    public bool ContainsTab(string tabid)
    {
        return this.tabs.ContainsTab(tabid);
    }

    public bool ContainsTab(Tab tab)
    {
        return this.tabs.ContainsTab(tab);
    }
    #endregion

    protected override void OnPaint(PaintEventArgs e)
    {
        if (this.Controls.Count == 0)
        {
            // Drawn only when Controls is empty. The message is centred: with Width 376 and a
            // measured text width of 150, x = (376 - 150) / 2 = 113.
            e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(new Point(0, 0), new Size(this.Width - 1, this.Height - 1)));
            e.Graphics.DrawLine(Pens.Black, 0, this.tabs.Bottom, this.Width, this.tabs.Bottom);

            string msg = "Empty full tab control";
            SizeF size = e.Graphics.MeasureString(msg, this.Font);

            Point msgpoint = new Point((int)(this.Width - size.Width) / 2, (int)(this.Height - size.Height) / 2);
            e.Graphics.DrawString(msg, this.Font, Brushes.Black, msgpoint);
        }
        else
        {
            base.OnPaint(e);
        }
    }

    private void OnTabAdded(Tab tab)
    {
        if (this.TabAdded != null)
        {
            this.TabAdded(this, new TabControlEventArgs(tab));
        }
    }

    private void OnTabRemoved(Tab tab)
    {
        if (this.TabRemoved != null)
        {
            this.TabRemoved(this, new TabControlEventArgs(tab));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tabs = new Tabs();
        this.SuspendLayout();

        this.tabs.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
        this.tabs.BackColor = SystemColors.ActiveCaption;
        this.tabs.Location = new Point(0, 0);
        this.tabs.Name = "tabs";
        this.tabs.Size = new Size(376, 28);
        this.tabs.TabIndex = 0;

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.tabs);
        this.Name = "FullTabControl";
        this.Size = new Size(376, 166);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Carries the affected Tab for TabAdded and TabRemoved.
    /// </summary>
    public class TabControlEventArgs : System.EventArgs
    {
        public readonly Tab Tab;

        public TabControlEventArgs(Tab tab)
        {
            this.Tab = tab;
        }
    }
}

/// <summary>
/// Holds the tab strip's look. Height starts at 28, which matches the strip height set in
/// InitializeComponent, and CornerRadius starts at 3.
/// </summary>
internal class Style
{
    private int height = 28;
    private Color outlineColor = Color.Black;
    private Color topColor = Color.Black;
    private Color bottomColor = Color.White;
    private Color textColor = Color.White;
    private Color selectedColor = Color.White;
    private Color selectedTextColor = Color.Black;
    private int cornerRadius = 3;

    public int Height
    {
        get { return this.height; }
        set { this.height = value; }
    }

    public Color OutlineColor
    {
        get { return this.outlineColor; }
        set { this.outlineColor = value; }
    }

    public Color TopColor
    {
        get { return this.topColor; }
        set { this.topColor = value; }
    }

    public Color BottomColor
    {
        get { return this.bottomColor; }
        set { this.bottomColor = value; }
    }

    public Color TextColor
    {
        get { return this.textColor; }
        set { this.textColor = value; }
    }

    public Color SelectedColor
    {
        get { return this.selectedColor; }
        set { this.selectedColor = value; }
    }

    public Color SelectedTextColor
    {
        get { return this.selectedTextColor; }
        set { this.selectedTextColor = value; }
    }

    public int CornerRadius
    {
        get { return this.cornerRadius; }
        set { this.cornerRadius = value; }
    }
}
}
