/*
 * Draws a single owner-painted tab header that is tied to one TabControl page and identified by a
 * string id. The tab does not track its own selection or highlight state. Instead it asks its
 * owner through the TabIsRequest and TabSiblingRequest callbacks passed to the constructor, so it
 * always paints the owner's current state. Its Pos decides which corners are rounded. Colours and
 * height come from a shared Style that must be assigned before the tab is painted. The text
 * setters can be called from any thread: off the UI thread they repost themselves with BeginInvoke
 * and return at once.
 */
namespace Brivevan.Cs.Lib.Windows.Forms.FullTabControl
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class Tab : FixPointUserControl
{
    #region Subtypes

    /// <summary>
    /// Place of the tab within the strip. Left rounds only the top right corner of the outline,
    /// Right only the top left, and Middle both. Right also suppresses the separator line at the
    /// right edge.
    /// </summary>
    internal enum Position
    {
        Left,
        Middle,
        Right
    }

    /// <summary>
    /// Callbacks into the owner that answer whether a tab is selected or highlighted, and which tab
    /// is its neighbour.
    /// </summary>
    public delegate bool TabIsRequest(Tab tab);

    public delegate Tab TabSiblingRequest(Tab tab);

    /// <summary>
    /// Delegates used to re-enter the matching setter on the UI thread.
    /// </summary>
    private delegate void SetTabTextDelegate(string text);

    private delegate void SetTabTextColorDelegate(Color textColor, Color selectedTextColor);

    private delegate void SetDefaultTabTextColorDelegate();

    #endregion

    #region Variables

    private Style style;

    private Position pos;

    private TabIsRequest isSelected;

    private TabIsRequest isHighlighted;

    private TabSiblingRequest leftSibling;

    private TabSiblingRequest rightSibling;

    /// <summary>
    /// When set, the selected tab is painted with alpha 100 instead of fully opaque.
    /// </summary>
    private bool removeOnMouseup;

    /// <summary>
    /// Color.Empty means unset. Any other value replaces the bottom gradient colour while the tab
    /// is not selected.
    /// </summary>
    private Color specialBottomColor = Color.Empty;

    public readonly string TabId;

    /// <summary>
    /// Starts as White rather than Style.TextColor until SetDefaultTabTextColor or SetTabTextColor
    /// is called.
    /// </summary>
    private Color tabTextColor = Color.White;

    private Color selectedTabTextColor = Color.White;

    private TabControl control;

    private System.ComponentModel.IContainer components;

    #endregion

    #region Properties

    internal Style Style
    {
        get { return this.style; }
        set { this.style = value; }
    }

    internal Position Pos
    {
        get { return this.pos; }
        set { this.pos = value; }
    }

    public bool RemoveOnMouseup
    {
        get { return this.removeOnMouseup; }
        set
        {
            this.removeOnMouseup = value;
            // Repaints so the changed transparency shows at once.
            this.Invalidate();
        }
    }

    public Color SetSpecialBottomColor
    {
        get { return this.specialBottomColor; }
        set { this.specialBottomColor = value; }
    }

    public TabControl Control
    {
        get { return this.control; }
    }

    private Color TabTextColor
    {
        get { return this.tabTextColor; }
        set { this.tabTextColor = value; }
    }

    private Color SelectedTabTextColor
    {
        get { return this.selectedTabTextColor; }
        set { this.selectedTabTextColor = value; }
    }

    #endregion

    #region Modiying

    public void SetTabTextColor(Color textColor, Color selectedTextColor)
    {
        if (this.InvokeRequired)
        {
            // BeginInvoke does not wait, so on a worker thread the colours are not yet applied
            // when this method returns.
            this.BeginInvoke(new SetTabTextColorDelegate(this.SetTabTextColor), new object[] { textColor, selectedTextColor });
            return;
        }

        this.TabTextColor = textColor;
        this.SelectedTabTextColor = selectedTextColor;
    }

    public void SetDefaultTabTextColor()
    {
        if (this.InvokeRequired)
        {
            this.BeginInvoke(new SetDefaultTabTextColorDelegate(this.SetDefaultTabTextColor));
            return;
        }

        // Throws if Style has not been assigned yet, because Style starts out null.
        this.TabTextColor = this.Style.TextColor;
        this.SelectedTabTextColor = this.Style.SelectedTextColor;
    }

    public void SetTabText(string text)
    {
        if (this.InvokeRequired)
        {
            this.BeginInvoke(new SetTabTextDelegate(this.SetTabText), new object[] { text });
            return;
        }

        this.Text = text;
        // Refresh repaints synchronously, so the new text appears before the method returns.
        this.Refresh();
    }

    #endregion

    #region Construction and Destruction

    public Tab(string id, TabControl control, TabIsRequest isSelected, TabIsRequest isHighlighted, TabSiblingRequest leftsibling, TabSiblingRequest rightsibling)
    {
        this.TabId = id;

        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();

        // Together with UserPaint and the empty OnPaintBackground, these flags give
        // double-buffered painting that is done entirely in OnPaint. ResizeRedraw repaints the
        // whole tab on every resize.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.UserPaint, true);

        this.control = control;
        this.isSelected = isSelected;
        this.isHighlighted = isHighlighted;
        this.leftSibling = leftsibling;
        this.rightSibling = rightsibling;
    }

    public void PrepareDispose()
    {
        // Drops the page reference, so Control returns null from here on.
        this.control = null;
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        /* Empty, to suppress standard painting */
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The text is centred. At the designer size of 78 by 39, with a text size of 40 by 13, it
        // lands at ((78 - 40) / 2, (39 - 13) / 2) = (19, 13).
        SizeF size = e.Graphics.MeasureString(this.Text, this.Font);
        Point textpoint = new Point((int)(this.Width - size.Width) / 2, (int)(this.Height - size.Height) / 2);

        Brush backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height),
                style.TopColor,
                style.BottomColor);

        // The special bottom colour applies only to unselected tabs. A selected tab keeps the
        // Style gradient under its filled shape.
        if (!this.isSelected(this) && specialBottomColor != Color.Empty)
        {
            backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height),
                style.TopColor,
                specialBottomColor);
        }

        e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

        if (this.isSelected(this))
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            System.Drawing.Drawing2D.GraphicsPath polygon = this.GetPath(true);

            Color newColor = style.SelectedColor;

            if (this.removeOnMouseup)
            {
                // Keeps the RGB of SelectedColor and sets only alpha to 100, out of 255.
                newColor = Color.FromArgb(100, newColor.R, newColor.G, newColor.B);
            }

            e.Graphics.FillPath(new SolidBrush(newColor), polygon);

            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.SelectedTabTextColor), textpoint);

            // The outline uses the open path, so no line is drawn along the bottom under the
            // selected tab and it joins the page below.
            polygon = this.GetPath(false);
            e.Graphics.DrawPath(new Pen(style.OutlineColor), polygon);
        }
        else
        {
            if (!this.isHighlighted(this))
            {
                Tab neighbor = this.rightSibling(this);

                // The right edge separator is skipped when the right neighbour is selected or
                // highlighted, since that neighbour draws its own outline there, and it is skipped
                // for the last tab.
                if (!this.isSelected(neighbor) && !this.isHighlighted(neighbor) && this.pos != Position.Right)
                {
                    e.Graphics.DrawLine(new Pen(style.OutlineColor), new Point(this.Width - 1, 0), new Point(this.Width - 1, this.Height - 1));
                }
            }

            e.Graphics.DrawLine(new Pen(style.OutlineColor), 0, this.Height - 1, this.Width - 1, this.Height - 1);

            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.TabTextColor), textpoint);

            // A highlighted tab gets the selected shape and text again at alpha 125 over its
            // normal painting, as a preview of selection.
            if (this.isHighlighted(this))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                System.Drawing.Drawing2D.GraphicsPath polygon = this.GetPath(true);

                e.Graphics.FillPath(new SolidBrush(Color.FromArgb(125, style.SelectedColor)), polygon);
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.SelectedTabTextColor), textpoint);

                polygon = this.GetPath(false);
                e.Graphics.DrawPath(new Pen(Color.FromArgb(125, style.OutlineColor)), polygon);
            }
        }
    }

    private System.Drawing.Drawing2D.GraphicsPath GetPath(bool fill)
    {
        System.Drawing.Drawing2D.GraphicsPath polygon = new System.Drawing.Drawing2D.GraphicsPath();

        // Fixed corner radius of 3 pixels. The top edge sits r pixels down and the side points lie
        // one pixel outside the client area.
        int r = 3;

        Point topleft = new Point(-1, r);
        Point topright = new Point(this.Width, r);
        Point bottomright = new Point(this.Width, this.Height);
        Point bottomleft = new Point(-1, this.Height);

        switch (this.pos)
        {
            case Position.Left:
                polygon.AddLine(topleft, new Point(topright.X - (2 * r), topright.Y));
                // Arc of radius r centred at (Width - 2r, 2r). For Width 78 it runs from (72, 3)
                // to (75, 6), so the right side of the shape sits at x = Width - r.
                polygon.AddArc(topright.X - (r * 3), topright.Y, r * 2, r * 2, 270, 90);
                polygon.AddLine(topright.X - r, topright.Y + r, bottomright.X - r, bottomright.Y - r);
                polygon.AddArc(bottomright.X, bottomright.Y - r, r * 2, r * 2, 90, 90);
                // With fill true the path is closed along the bottom, and the straight outer edges
                // are added so the shape can be filled. With fill false it stays open for outline
                // drawing.
                if (fill)
                {
                    polygon.AddLine(bottomright, bottomleft);
                    polygon.AddLine(bottomleft, topleft);
                    polygon.CloseFigure();
                }
                break;
            case Position.Middle:
                polygon.AddArc(bottomleft.X - r, bottomleft.Y - (2 * r), r * 2, r * 2, 0, 90);
                polygon.AddLine(bottomleft.X + r, bottomleft.Y - r, topleft.X + r, topleft.Y + r);
                polygon.AddArc(topleft.X + r, topleft.Y, r * 2, r * 2, 180, 90);
                polygon.AddLine(topleft.X + (2 * r), topleft.Y, topright.X - (2 * r), topright.Y);
                polygon.AddArc(topright.X - (r * 3), topright.Y, r * 2, r * 2, 270, 90);
                polygon.AddLine(topright.X - r, topright.Y + r, bottomright.X - r, bottomright.Y - r);
                polygon.AddArc(bottomright.X, bottomright.Y - r, r * 2, r * 2, 90, 90);
                if (fill)
                {
                    polygon.AddLine(bottomright, bottomleft);
                    polygon.CloseFigure();
                }
                break;
            case Position.Right:
                polygon.AddArc(bottomleft.X - r, bottomleft.Y - (2 * r), r * 2, r * 2, 0, 90);
                polygon.AddLine(bottomleft.X + r, bottomleft.Y - r, topleft.X + r, topleft.Y + r);
                polygon.AddArc(topleft.X + r, topleft.Y, r * 2, r * 2, 180, 90);
                polygon.AddLine(topleft.X + (2 * r), topleft.Y, topright.X, topright.Y);
                if (fill)
                {
                    polygon.AddLine(topright, bottomright);
                    polygon.AddLine(bottomright, bottomleft);
                    polygon.CloseFigure();
                }
                break;
        }

        return polygon;
    }

    public override bool Equals(object obj)
    {
        // Two Tab instances with the same TabId are equal, whatever their page or text. The ==
        // operator is not overloaded and still compares references.
        return obj is Tab && (obj as Tab).TabId == this.TabId;
    }

    public override int GetHashCode()
    {
        // Consistent with Equals because both use only TabId.
        return this.TabId.GetHashCode();
    }

    public override string ToString()
    {
        return string.Format("Tab ({0})", this.TabId);
    }
    #endregion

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
        this.SuspendLayout();
        // 
        // Tab
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Name = "Tab";
        this.Size = new System.Drawing.Size(78, 39);
        this.ResumeLayout(false);

    }
    #endregion
}
}
