/*
 * Implements a toolstrip button that paints itself: a gradient or flat body with optional rounded
 * corners or a background image, an optional icon left of centred text, and an optional second
 * info line drawn below or above the body. Each instance joins a static list when constructed and
 * leaves it on dispose, so setting the static ShowInfo resizes every live button at once and then
 * raises the static SizeChanged. Setting Text, Font, Image, Info or InfoFont reruns SetDims, which
 * measures the strings and fixes Width, tightHeight and expandedHeight. OnPaint and DrawGeometry
 * read those stored values, while the mouse overrides record a hover or down state that OnPaint
 * uses to pick colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class CustomToolstripButton : ExtendedToolStripButton
    {
        #region Static


        /// <summary>
        /// Holds every constructed button in creation order; only Dispose removes entries, so
        /// ShowInfo reaches each button not yet disposed.
        /// </summary>
        private static List<CustomToolstripButton> buttons;
        /// <summary>
        /// One flag shared by all instances: when true, each button grows to expandedHeight and
        /// draws its info line.
        /// </summary>
        private static bool showInfo;
        static CustomToolstripButton() {
             buttons = new List<CustomToolstripButton>();
        }
        public static event EventHandler SizeChanged;
        /// <summary>
        /// The setter resizes each registered button, then raises SizeChanged with a null sender;
        /// it does both even when the new value equals the old one.
        /// </summary>
        public static bool ShowInfo { 
            get 
            {
                return CustomToolstripButton.showInfo;
            }
            set 
            {
                CustomToolstripButton.showInfo = value;
                foreach (CustomToolstripButton b in CustomToolstripButton.buttons) {
                    b.showInfoChanged();
                }
                if (CustomToolstripButton.SizeChanged != null) {
                    SizeChanged.Invoke(null, EventArgs.Empty);
                }
            }
        }
        private bool infoBelow=true;
        /// <summary>
        /// Only repaints, because expandedHeight is the same whether the info line sits below or
        /// above, so Height need not change.
        /// </summary>
        public bool InfoBelow {
            get {
                return infoBelow;
            }
            set {
                infoBelow = value;
                Invalidate();
            }
        }
        #endregion Static


        /// <summary>
        /// Starts as normal, the enum's default, until a mouse event sets it.
        /// </summary>
        private VisibleState state;
        private Color hoverColor = Color.LightGoldenrodYellow;
        private Color hoverColor2 = Color.LightGoldenrodYellow;
        private int cornerRadius = 3;
        private Color pressColor = Color.Silver;
        private Color pressColor2 = Color.LightGray;
        private Color checkedColor = Color.Snow;
        private Color checkedColor2 = Color.Snow;
        private Color frameColor = Color.LightGray;
        private Color clickedFrameColor = Color.Black;
        private Color backColor2 = Color.LightCyan;
        private Color disabledBackColor = Color.Gainsboro;
        private Color disabledBackColor2 = Color.LightGray;
        private Color disabledForeColor = Color.DimGray;
        private Color disabledInfoForeColor = Color.DimGray;
        private Padding infoPadding=new Padding(2);
        /// <summary>
        /// These two heights are defaults until the first SetDims replaces them with measured
        /// values; showInfoChanged uses whatever is stored at that moment.
        /// </summary>
        private int tightHeight=20;
        private string info=string.Empty;
        private int expandedHeight=41;

        /// <summary>
        /// Registers in the shared list, copies the current Font as the info font, and turns
        /// AutoSize off so the item's size comes from the Width and Height that SetDims assigns.
        /// </summary>
        public CustomToolstripButton()
        {
            buttons.Add(this);
            infoFont = Font;
            AutoSize = false;
        }
        protected override void Dispose(bool disposing)
        {
            // A disposed button leaves the shared list so ShowInfo no longer reaches it.
            if (disposing)
                buttons.Remove(this);
            base.Dispose(disposing);
        }
        /// <summary>
        /// Up, down and leave only record the state; unlike OnMouseEnter they do not call
        /// Invalidate themselves.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            state = VisibleState.normal;
            base.OnMouseUp(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            state = VisibleState.down;
            base.OnMouseDown(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            state = VisibleState.hover;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            state = VisibleState.normal;
            base.OnMouseLeave(e);
        }
        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; }
        }
        public Color HoverColor2
        {
            get { return hoverColor2; }
            set { hoverColor2 = value; }
        }
        public int CornerRadius
        {
            get { return cornerRadius; }
            set
            {
                cornerRadius = value;
                // Clamps to the range 0 to Height/2-1 using the Height at the time of setting, for
                // example Height 20 and value 15 gives 9.
                cornerRadius = Math.Min(Math.Max(0, cornerRadius), Height / 2 - 1);
            }
        }
        public Color PressColor
        {
            get { return pressColor; }
            set { pressColor = value; }
        }
        public Color PressColor2
        {
            get { return pressColor2; }
            set { pressColor2 = value; }
        }
        public Color CheckedColor
        {
            get { return checkedColor; }
            set { checkedColor = value; }
        }
        public Color CheckedColor2
        {
            get { return checkedColor2; }
            set { checkedColor2 = value; }
        }
        public Color FrameColor
        {
            get { return frameColor; }
            set { frameColor = value; }
        }
        public Color ClickedFrameColor
        {
            get { return clickedFrameColor; }
            set { clickedFrameColor = value; }
        }
        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; }
        }
        public Color DisabledBackColor
        {
            get { return disabledBackColor; }
            set { disabledBackColor = value; }
        }
        public Color DisabledBackColor2
        {
            get { return disabledBackColor2; }
            set { disabledBackColor2 = value; }
        }
        public Color DisabledForeColor
        {
            get { return disabledForeColor; }
            set { disabledForeColor = value; }
        }
        public Color DisabledInfoForeColor
        {
            get { return disabledInfoForeColor; }
            set { disabledInfoForeColor = value; }
        }
        public Padding InfoPadding
        {
            get { return infoPadding; }
            set { infoPadding = value; }
        }
        private void showInfoChanged() {
            // Uses the heights from the last SetDims, plus the vertical margin.
            Height = (showInfo? expandedHeight:tightHeight)+Margin.Vertical;
        }
        public int TightHeight
        {
            get { return tightHeight; }
            set { tightHeight = value; }
        }
        private Font infoFont;
        public Font InfoFont
        {
            get { return infoFont; }
            set { infoFont = value;SetDims(); }
        }
        public override string Text{get{return base.Text;}set{base.Text = value;SetDims();}}
        public override Font Font { get { return base.Font; } set { base.Font = value; SetDims(); } }
        public string Info
        {
            get { return info; }
            set { info = value;SetDims(); }
        }
        public override Image Image { get { return base.Image; } set { base.Image = value; SetDims(); } }
        #region Calcs
        private int calcedWidth;
        /// <summary>
        /// Reports the size for the current ShowInfo without assigning anything; Width is the value
        /// from the last SetDims.
        /// </summary>
        public Size CurrentSize { get {
                return new Size() { Width = calcedWidth, Height = (showInfo ? expandedHeight : tightHeight) + Margin.Vertical };
            } }
        private void SetDims()
        {
            // Measures on a 1x1 bitmap so sizes can be computed outside a paint event.
            Graphics g = Graphics.FromImage(new Bitmap(1, 1));
            SizeF s = g.MeasureString(Text, Font);
            // Measuring the fixed string gives an info line height even when info is empty; a
            // non-empty info replaces only the width.
            SizeF si = g.MeasureString("jT", infoFont);
            if (!string.IsNullOrEmpty(info)) {
                si.Width = g.MeasureString(info, InfoFont).Width;
            }
            // The body height comes from the text height plus vertical padding, or from the
            // background image's own height when one is set.
            if (BackgroundImage == null)
            {
                tightHeight = (int)s.Height + Padding.Vertical;
            }
            else {
                tightHeight = BackgroundImage.Height;
            }
            // ImageSide reads the tightHeight assigned just above, so this step must follow it;
            // the extra 4 pixels leave a gap between icon and text.
            if (Image!=null)
                s.Width += ImageSide + 4;
            // Width is the wider of text and info, for example text 50.2 plus padding 4 gives 55,
            // info 30 plus padding 4 gives 34, so w is 55.
            int w=Math.Max((int)(Math.Ceiling(s.Width) + Padding.Horizontal), (int)(Math.Ceiling(si.Width) + infoPadding.Horizontal));
            calcedWidth = w + Margin.Horizontal ;
            // Adds a value from 0 to 19 based on the Width before this call: Width 47 adds 13,
            // Width 60 adds 0.
            calcedWidth += (20 - (Width) % 20) % 20;
            Width = calcedWidth;
            // The expanded height stacks one info line and its vertical padding under the body.
            expandedHeight=tightHeight + (int)(si.Height+infoPadding.Vertical);
            Height = (showInfo ? expandedHeight : tightHeight) + Margin.Vertical;
        }
        /// <summary>
        /// A square icon side fitted inside the body, for example tightHeight 20 with margin 2 and
        /// padding 2 gives 16.
        /// </summary>
        private int ImageSide => tightHeight - Margin.Vertical - Padding.Vertical;
        #endregion Calcs
        private enum VisibleState { normal, hover, down }
        protected override void OnPaint(PaintEventArgs e)
        {
            // W excludes horizontal margins; H is one less than the body height so the outline
            // stays inside the drawn area.
            int W = Width - Margin.Horizontal;
            int H = tightHeight-1;
            int y =Margin.Top;
            if (Enabled)
            {
                Color bc;
                Color? tc = null;
                Color bc2;
                Color fc = frameColor;
                // Pressed wins over Checked, and only an unpressed, unchecked button uses the
                // tracked mouse state.
                if (Pressed)
                {
                    bc = PressColor;
                    bc2 = PressColor2;
                    fc = clickedFrameColor;
                }
                else if (Checked)
                {
                    bc = checkedColor;
                    bc2 = checkedColor2;
                }
                else
                {
                    switch (state)
                    {
                        case VisibleState.normal:
                            bc = this.BackColor;
                            bc2 = BackColor2;
                            break;
                        case VisibleState.hover:
                            bc = HoverColor;
                            bc2 = HoverColor2;
                            break;
                        case VisibleState.down:
                            bc = PressColor;
                            bc2 = PressColor2;
                            fc = clickedFrameColor;
                            break;
                        default:
                            bc = this.BackColor;
                            bc2 = BackColor2;
                            break;
                    }
                }
                // tc is always set here, so the DrawGeometry call below always runs.
                tc = ForeColor;
                if (tc.HasValue)
                    DrawGeometry(e, W, H, y, bc, bc2, fc, tc.Value);
            }
            else
            {
                // A disabled button ignores pressed, checked and hover states and keeps the normal
                // frame colour.
                Color b = disabledBackColor;
                Color b2 = disabledBackColor2;
                Color t = disabledForeColor;
                Color f = frameColor;
                DrawGeometry(e, W, H, y, b, b2, f, t);
            }

        }
        private void DrawGeometry(PaintEventArgs e, int W, int H, int y, Color bc, Color bc2, Color fc,Color tc)
        { 
             int yOffset = this.Margin.Top;
            // With the info line above, the body moves down by the info line's height so the info
            // area sits above it.
            if (!infoBelow&&showInfo) {
                yOffset += expandedHeight - tightHeight;
            }
            if (BackgroundImage == null)
            {
                // The square-cornered path fills with bc only, no gradient, and DrawHard frames
                // with frameColor, so fc has no effect here.
                if (cornerRadius==0)
                {
                    DrawHard(e.Graphics, bc, W, H, yOffset);
                }
                else
                {
                    // Fills first, then outlines with fc, so the frame is drawn over the gradient
                    // edge.
                    DrawRounded(e.Graphics, bc, bc2, W, H, yOffset, true);
                    DrawRounded(e.Graphics, fc, fc, W, H, yOffset, false);
                }
            }
            else
                e.Graphics.DrawImage(BackgroundImage, Margin.Left, yOffset, this.BackgroundImage.Width, this.BackgroundImage.Height);
            // Centres text in the leftover width, for example W 80, text 40 and left padding 2
            // give (80-42)/2 = 19.
            int center = (int)((W-(e.Graphics.MeasureString(Text, Font).Width+Padding.Left)) / 2);
            // With an icon, the block shifts left by half the icon: isize 14 moves center from 19
            // to 12, and the text then starts at 28.
            if (Image!=null)
            {
                int isize = ImageSide;
                    center -= isize / 2;
                Rectangle r = new Rectangle(Margin.Left + Padding.Left + center,  yOffset+this.Padding.Top+2, isize, isize);
                e.Graphics.DrawImage(Image,r);
                center = center + isize+2;
            }
            e.Graphics.DrawString(Text, Font, new SolidBrush(tc),
                new Point(Margin.Left + Padding.Left+center, yOffset + Padding.Top));
            if (showInfo)
            {
                Color tc1 = Enabled ? ForeColor : disabledInfoForeColor;
                // Info positions use infoPadding and tightHeight but not Margin.Top, unlike the
                // body, which uses yOffset.
                if (infoBelow)
                    e.Graphics.DrawString(info, InfoFont, new SolidBrush(tc1), 
                        new Point(Margin.Left+infoPadding.Left,tightHeight + infoPadding.Top));
                else
                    e.Graphics.DrawString(info, InfoFont, new SolidBrush(tc1), 
                                         new Point(Margin.Left + infoPadding.Left, infoPadding.Top));

            }
        }

        private void DrawHard(Graphics g, Color backColor, int width, int height, int yOffset)
        {
            g.FillRectangle(new SolidBrush(backColor), new Rectangle(Margin.Left, yOffset, width - 1, height - 1));
            g.DrawRectangle(new Pen(frameColor), new Rectangle(Margin.Left, yOffset, width - 1, height - 1));
        }

        private void DrawRounded(Graphics g, Color backColor, Color backColor2, int width, 
                                 int height, int yOffset,  bool fill)
        {
            // The four corners of the body rectangle, clockwise from the top left.
            Point p1 = new Point(Margin.Left, yOffset);
            Point p2 = new Point(Margin.Left + width, yOffset);
            Point p3 = new Point(Margin.Left + width, yOffset + height);
            Point p4 = new Point(Margin.Left, yOffset+height);
            GraphicsPath path = new GraphicsPath();
            // Each corner is a quarter arc in a square of side twice the radius, joined by
            // straight edges into one closed figure.
            path.AddArc(p1.X, p1.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            path.AddLine(p1.X + cornerRadius, p1.Y, p2.X - cornerRadius, p2.Y);
            path.AddArc(p2.X - cornerRadius * 2, p2.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            path.AddLine(p2.X, p2.Y + cornerRadius, p3.X, p3.Y - cornerRadius);
            path.AddArc(p3.X - cornerRadius * 2, p3.Y - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            path.AddLine(p3.X - cornerRadius, p3.Y, p4.X + cornerRadius, p4.Y);
            path.AddArc(p4.X, p4.Y - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            path.AddLine(p4.X, p4.Y - cornerRadius, p1.X, p1.Y + cornerRadius);
            
            path.CloseFigure();
            // Antialiasing stays set on this Graphics for everything drawn after it during the
            // same paint.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (fill)
            {
                // The gradient runs from the top-left corner to the bottom-left corner, so the
                // colour changes vertically from backColor to backColor2.
                g.FillPath(new LinearGradientBrush(p1, p4, backColor, backColor2), path);
            }
            else
                g.DrawPath(new Pen(backColor), path);
            path.Dispose();
        }
    }
}
