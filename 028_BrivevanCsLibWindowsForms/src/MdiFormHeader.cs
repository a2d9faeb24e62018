/*
 * Draws a custom title bar for MDI child windows and adds a few small WinForms helpers.
 * MdiFormHeader paints a cached vertical gradient, an optional icon, an ellipsis-trimmed title and
 * its registered MdiFormHeaderButton instances. Each button hooks the header's mouse events
 * itself, recolours its own bitmap on hover and asks the header to repaint its area. The header
 * lays the buttons out right to left whenever it resizes or a button's Enabled changes.
 * SplashScreen runs one form on its own background thread, driven through static flags that its
 * timer polls, while PictureBox adds a hover tint and the Tag types carry typed values in
 * ToolStripItem.Tag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class MdiFormHeader : FixPointPanel
    {
        /// <summary>
        /// Gradient bitmaps shared by every header, keyed by a hash of height and both colours, so
        /// headers with equal settings reuse one bitmap instead of recomputing its pixels.
        /// </summary>
        private static Dictionary<int, Bitmap> Bitmaps = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Starts as a 250-pixel-wide, 1-pixel-high strip; Calc keeps the 250 width and replaces
        /// only the height, and OnPaint tiles the strip horizontally.
        /// </summary>
        private Bitmap bitmap = new Bitmap(250, 1);
        private Bitmap icon;
        private bool painticon = true;
        private Color dark = Color.FromArgb(0, 0, 0);
        private Color bright = Color.FromArgb(120, 120, 120);

        public Bitmap Icon
        {
            set
            {
                this.icon = value;
            }
        }

        public bool PaintIcon
        {
            get
            {
                return this.painticon;
            }
            set
            {
                this.painticon = value;
            }
        }

        /// <summary>
        /// Setting either colour recomputes the gradient immediately via Calc.
        /// </summary>
        public Color BackColorDark
        {
            set
            {
                this.dark = value;
                Calc();
            }
        }

        public Color BackColorLight
        {
            set
            {
                this.bright = value;
                Calc();
            }
        }

        /// <summary>
        /// Builds or fetches the background strip for the current Height and colours. Each row's
        /// colour is dark plus (bright - dark) times sin(y * 0.7π / Height)^2.5, so row 0 is dark,
        /// the curve peaks at full bright near y = Height / 1.4 and falls off toward the bottom.
        /// Example with dark 0, bright 120 and Height 20: row 10 gives sin(0.35π) ≈ 0.891, ^2.5 ≈
        /// 0.749, so 89 per channel; row 19 gives about 84.
        /// </summary>
        void Calc()
        {
            // The key combines Height and both ARGB values through a formatted string, and the
            // same key is used for both lookup and insertion.
            int hash = String.Format("{0}-{1}-{2}", Height, bright.ToArgb(), dark.ToArgb()).GetHashCode();
            using (ZyLock.Lock(Bitmaps, "-"))
            {
                // On a cache hit this header switches to the shared instance and skips the pixel
                // loop.
                if (Bitmaps.ContainsKey(hash))
                {
                    this.bitmap = Bitmaps[hash];
                    return;
                }
                // When Height is zero or negative nothing is built or cached, and the previous
                // bitmap stays in use.
                if (Height > 0)
                {
                    // The width is taken from the current bitmap, which stays 250 because every
                    // bitmap built here keeps that width.
                    bitmap = new Bitmap(bitmap.Width, Height);
                    double frequence = 0.7;
                    for (int x = 0; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                            bitmap.SetPixel(x, y,
                                Color.FromArgb(
                                (int)(dark.R + Math.Pow(Math.Sin(y * frequence * Math.PI / Height), 2.5) * (bright.R - dark.R)),
                                (int)(dark.G + Math.Pow(Math.Sin(y * frequence * Math.PI / Height), 2.5) * (bright.G - dark.G)),
                                (int)(dark.B + Math.Pow(Math.Sin(y * frequence * Math.PI / Height), 2.5) * (bright.B - dark.B))));
                    // Only newly built bitmaps are added; the early return above guarantees the
                    // key is not already present.
                    Bitmaps.Add(hash, bitmap);
                }
            }
        }

        string headertext;
        public string HeaderText
        {
            get { return this.headertext; }
            set { this.headertext = value; }
        }

        /// <summary>
        /// Buttons are kept in registration order, and Arrange places the first enabled one
        /// rightmost.
        /// </summary>
        List<MdiFormHeaderButton> buttons;
        /// <summary>
        /// Enables double-buffered user painting and repainting on resize, and relays resize and
        /// fore-colour changes so that buttons are rearranged and recoloured.
        /// </summary>
        public MdiFormHeader() : base()
        {
            
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            buttons = new List<MdiFormHeaderButton>();
            this.Resize += new System.EventHandler(this.MdiFormHeader_Resize);
            this.ForeColorChanged += new System.EventHandler(this.MdiFormHeader_ForeColorChanged);
            this.Font = new Font("Arial", 10f,FontStyle.Bold, GraphicsUnit.Point);
        }

        /// <summary>
        /// Keeps every registered button's glyph colour equal to the header's ForeColor; each
        /// assignment makes the button recompute its bitmap.
        /// </summary>
        private void MdiFormHeader_ForeColorChanged(object sender, EventArgs e)
        {
            foreach (MdiFormHeaderButton button in this.buttons)
                button.ForeColor = this.ForeColor;
        }
        
        /// <summary>
        /// Setting Parent makes the button subscribe to this header's MouseMove, MouseLeave and
        /// Click. The EnabledChanged hook makes later enable or disable calls re-run Arrange, and
        /// the final Arrange positions the new button and invalidates the header.
        /// </summary>
        public void RegisterButton(MdiFormHeaderButton button)
        {
            button.Parent = this;
            button.EnabledChanged += new EventHandler(this.button_EnabledChanged);
            this.buttons.Add(button);
            button.ForeColor = this.ForeColor;
            this.Arrange();
        }

        /// <summary>
        /// Reverses RegisterButton: clearing Parent removes the button's mouse and click handlers
        /// from this header before the button is dropped from the list and the rest are rearranged.
        /// </summary>
        public void UnregisterButton(MdiFormHeaderButton button)
        {
            button.Parent = null;
            // A freshly created delegate still unsubscribes, because delegate equality compares
            // target and method.
            button.EnabledChanged -= new EventHandler(this.button_EnabledChanged);
            this.buttons.Remove(button);
            this.Arrange();
        }

        /// <summary>
        /// Paints background, icon, title and buttons inside the same ZyLock.Lock scope on Bitmaps
        /// that Calc uses. It first recomputes the gradient if Height no longer matches the current
        /// bitmap's height.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (ZyLock.Lock(Bitmaps, "-"))
            {
                if (bitmap.Height != Height)
                    Calc();
                // r covers the full height but only the clip's horizontal range; the loop shifts
                // it right by the bitmap width until the clip's right edge is covered.
                Rectangle r = new Rectangle(e.ClipRectangle.X, 0, e.ClipRectangle.Width, Height);
                for (int x = e.ClipRectangle.Left; x < e.ClipRectangle.Right; x += bitmap.Width)
                {
                    e.Graphics.DrawImageUnscaledAndClipped(this.bitmap, r);
                    r.X += bitmap.Width;
                }
                // The icon sits 4 pixels from the left and is centred vertically; for example, a
                // 16-pixel icon in a 24-pixel header gets y = 4.
                Point iconLocation = new Point(4, icon != null ? (Height - icon.Height) / 2 : 0);
                if (painticon && icon != null && e.ClipRectangle.Contains(e.ClipRectangle.Location))
                    e.Graphics.DrawImageUnscaled(this.icon, iconLocation);
                Brush textBrush = new SolidBrush(ForeColor);
                // Only enabled buttons are counted, since disabled ones are neither arranged nor
                // painted.
                int cButtons = 0;
                foreach (MdiFormHeaderButton b in buttons)
                    if (b.Enabled)
                        cButtons++;
                Size tsize = e.Graphics.MeasureString(headertext, this.Font).ToSize();
                int ttop = (Height - tsize.Height) / 2;
                int tleft = 4;
                // With an icon, the text starts after the icon plus another 4-pixel gap, so a
                // 16-wide icon gives tleft = 4 + 16 + 4 = 24.
                if (painticon && icon != null)
                    tleft += icon.Width + tleft;
                // The width reserves 20 pixels plus 16 per enabled button. On a 200-wide header
                // with two enabled buttons the title box is 132 wide, and longer titles are cut
                // with an ellipsis.
                Rectangle rtext = new Rectangle(tleft, ttop, Width - 20 - cButtons * 16, Height - ttop);
                StringFormat sf = new StringFormat();
                sf.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(this.headertext, this.Font, textBrush, rtext, sf);
                // Each button decides for itself whether it is enabled and overlaps the clip
                // before drawing.
                foreach (MdiFormHeaderButton button in this.buttons)
                    button.Paint(e);
            }
        }

        /// <summary>
        /// Presses on an enabled button are not forwarded to the base panel, so clicking a button
        /// does not start the panel's own mouse-down handling.
        /// </summary>
        protected override void HandleMouseDown(MouseEventArgs e)
        {
            if (!ButtonsSpan(e.Location))
                base.HandleMouseDown(e);
        }

        /// <summary>
        /// A release over a button still reaches the base when HasMouseDown is set, so a press that
        /// began outside the buttons gets its matching mouse-up.
        /// </summary>
        protected override void HandleMouseUp(MouseEventArgs e)
        {
            if (!ButtonsSpan(e.Location) || this.HasMouseDown)
                base.HandleMouseUp(e);
        }

        protected override void HandleMouseMove(MouseEventArgs e)
        {
            base.HandleMouseMove(e);
        }

        /// <summary>
        /// Returns true when the point lies inside any enabled button; disabled buttons never block
        /// mouse handling.
        /// </summary>
        private bool ButtonsSpan(Point location)
        {
            foreach (MdiFormHeaderButton button in this.buttons)
                if (button.Enabled)
                    if (button.Spans(location))
                        return true;
            return false;
        }

        /// <summary>
        /// Lays enabled buttons out right to left with a 1-pixel gap, using the first button's size
        /// for the starting point. Example with a 200×20 header and 16×16 buttons: the first goes
        /// to (180, 2) and the next to (163, 2). Disabled buttons keep their old Location but are
        /// skipped, and the header is invalidated even when it has no buttons.
        /// </summary>
        public void Arrange()
        {
            int gap = 1;
            if (this.buttons.Count > 0)
            {
                int bwidth = this.buttons[0].Width;
                int bheight = this.buttons[0].Height;
                // The starting X lies 3 pixels plus the gap in from the right edge, and Y centres
                // the first button's height.
                Point start = new Point(this.Width - gap - bwidth - 3, (this.Height - bheight) / 2);
                foreach (MdiFormHeaderButton button in this.buttons)
                    if (button.Enabled)
                    {
                        button.Location = new Point(start.X, start.Y);
                        start.X -= button.Width;
                        start.X -= gap;
                    }
            }
            this.Invalidate();
        }

        private void MdiFormHeader_Resize(object sender, EventArgs e)
        {
            Arrange();
        }

        private void button_EnabledChanged(object sender, EventArgs e)
        {
            Arrange();
        }
    }

    /// <summary>
    /// A header button drawn from a template bitmap. It keeps a recoloured copy in bToPaint, which
    /// Calc regenerates whenever the hover state, colour, bitmap or parent changes.
    /// </summary>
    public class MdiFormHeaderButton
    {
        public event EventHandler Click;
        public event EventHandler EnabledChanged;

        /// <summary>
        /// The template's pixels decide the button's shape, and its size also gives Width, Height
        /// and the hit-test area.
        /// </summary>
        protected Bitmap bitmap;
        protected Bitmap bToPaint;
        Color foreColor = Color.White;

        /// <summary>
        /// bToPaint is allocated at the template's size before Calc fills it; Calc invalidates only
        /// once a Parent is set.
        /// </summary>
        public MdiFormHeaderButton(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            this.bToPaint = new Bitmap(bitmap.Width, bitmap.Height);
            this.Calc();
        }

        /// <summary>
        /// Replaces the template and the painted copy together, so their sizes match in Calc's
        /// pixel loop.
        /// </summary>
        public void setBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            this.bToPaint = new Bitmap(bitmap.Width, bitmap.Height);
            this.Calc();
        }

        FixPointPanel parent;
        /// <summary>
        /// Moving a button to another header first detaches its handlers from the old one, then
        /// attaches them to the new one; assigning null only detaches.
        /// </summary>
        public FixPointPanel Parent
        {
            get { return this.parent; }
            set
            {
                if (parent != null)
                {
                    this.parent.MouseMove -= new MouseEventHandler(this.parent_MouseMove);
                    this.parent.MouseLeave -= new EventHandler(this.parent_MouseLeave);
                    this.parent.Click -= new EventHandler(this.parent_Click);
                }
                this.parent = value;
                if (parent != null)
                {
                    this.parent.MouseMove += new MouseEventHandler(this.parent_MouseMove);
                    this.parent.MouseLeave += new EventHandler(this.parent_MouseLeave);
                    this.parent.Click += new EventHandler(this.parent_Click);
                }
                // Recomputes the bitmap and, when a parent is set, invalidates the button's area
                // on that parent.
                Calc();
            }
        }
        public Color ForeColor
        {
            get { return this.foreColor; }
            set
            {
                this.foreColor = value;
                Calc();
            }
        }
        /// <summary>
        /// Clears the hover state without waiting for a mouse event and repaints the normal look.
        /// </summary>
        public void Defocus()
        {
            mouseMove = false;
            Calc();
        }
        public int Width
        {
            get { return bitmap.Width; }
        }
        public int Height
        {
            get { return bitmap.Height; }
        }
        /// <summary>
        /// Set while the mouse is over the button; it selects the hover rendering in Calc and gates
        /// Click.
        /// </summary>
        bool mouseMove;
        Point location;
        public Point Location
        {
            get { return this.location; }
            set { this.location = value; }
        }

        bool enabled = true;
        /// <summary>
        /// Every assignment raises EnabledChanged, even when the value does not change, which makes
        /// a registered header re-run Arrange.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                this.OnEnabledChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Only enabled buttons track hover, and Calc runs only when the hover state flips, not on
        /// every move.
        /// </summary>
        private void parent_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.enabled)
                if (Spans(e.Location))
                {
                    if (!mouseMove)
                    {
                        mouseMove = true;
                        Calc();
                    }
                }
                else
                    if (mouseMove)
                    {
                        mouseMove = false;
                        Calc();
                    }
        }

        /// <summary>
        /// Leaving the header clears hover, so the button is not left highlighted.
        /// </summary>
        private void parent_MouseLeave(object sender, EventArgs e)
        {
            if (mouseMove)
            {
                mouseMove = false;
                Calc();
            }
        }

        /// <summary>
        /// The header's Click is forwarded only when the pointer was last seen over this button;
        /// hover is switched on only while the button is enabled.
        /// </summary>
        private void parent_Click(object sender, EventArgs e)
        {
            if (mouseMove)
            {
                this.OnClick(e);
            }
        }

        /// <summary>
        /// Renders bToPaint from the template. Pixels that are fully transparent, or whose red,
        /// green and blue are all non-zero, count as background: transparent normally and ForeColor
        /// on hover. All other pixels are glyph pixels, drawn in ForeColor with the template's
        /// alpha normally and with 255 minus that alpha on hover, so hovering shows the shape
        /// inverted. For example, a glyph pixel with alpha 200 is drawn at alpha 200, and at 55
        /// when hovered.
        /// </summary>
        protected virtual void Calc()
        {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color oc = bitmap.GetPixel(x, y);
                    if ((oc.R != 0 & oc.G != 0 && oc.B != 0) || oc.A == 0)
                        if (mouseMove)
                            this.bToPaint.SetPixel(x, y, this.foreColor);
                        else
                            this.bToPaint.SetPixel(x, y, Color.Transparent);
                    else
                        if (!mouseMove)
                            this.bToPaint.SetPixel(x, y, Color.FromArgb(oc.A, this.foreColor));
                        else
                            this.bToPaint.SetPixel(x, y, Color.FromArgb(255 - oc.A, this.foreColor));
                }
            // Only the button's own rectangle on the parent is invalidated.
            if (parent != null)
                parent.Invalidate(new Rectangle(location, bToPaint.Size));
        }

        /// <summary>
        /// Called from the header's OnPaint; it draws nothing while disabled or when the clip
        /// misses the button horizontally.
        /// </summary>
        internal virtual void Paint(PaintEventArgs e)
        {
            if (enabled && Spans(e.ClipRectangle))
                e.Graphics.DrawImageUnscaled(this.bToPaint, location);
        }

        /// <summary>
        /// Tests horizontal overlap only; the vertical range is not checked.
        /// </summary>
        public bool Spans(Rectangle r)
        {
            return this.location.X < r.Right && this.location.X + this.bitmap.Width > r.Left;
        }

        /// <summary>
        /// Uses strict comparisons, so points on the button's border do not count as inside.
        /// </summary>
        public bool Spans(Point p)
        {
            return this.location.X < p.X && this.location.X + this.bitmap.Width > p.X &&
                this.location.Y < p.Y && this.location.Y + this.bitmap.Height > p.Y;
        }

        private void OnClick(EventArgs e)
        {
            if (this.Click != null)
                this.Click(this, e);
        }

        private void OnEnabledChanged(EventArgs e)
        {
            if (this.EnabledChanged != null)
                this.EnabledChanged(this, e);
        }
    }

    /// <summary>
    /// Tints its background on hover instead of keeping a fixed colour.
    /// </summary>
    public class PictureBox : System.Windows.Forms.PictureBox
    {
        double factor;

        public PictureBox()
            : base()
        {
            this.factor = 0.6;
            this.MouseEnter += new EventHandler(this.PictureBox_MouseEnter);
            this.MouseLeave += new EventHandler(this.PictureBox_MouseLeave);
        }

        /// <summary>
        /// Takes 60% of each channel of the parent's back colour, so a parent colour of (200, 100,
        /// 50) gives (120, 60, 30). It reads Parent, so the box needs a parent when the mouse
        /// enters.
        /// </summary>
        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            Color parentColor = this.Parent.BackColor;
            this.BackColor = Color.FromArgb((int)(parentColor.R * factor), (int)(parentColor.G * factor), (int)(parentColor.B * factor));
        }

        /// <summary>
        /// Leaving restores a transparent background.
        /// </summary>
        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;
        }
    }

    /// <summary>
    /// A splash form controlled through static members, so callers on any thread can open it, post
    /// messages and close it without holding a form reference.
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The splash form that was shown; while it is set, further OpenSplashScreen calls are
        /// ignored.
        /// </summary>
        private static SplashScreen instance = null;
        private static string msg = "";
        /// <summary>
        /// Callers write these flags and the splash thread's timer reads them; the timer is how
        /// messages and the close request reach the form's own thread.
        /// </summary>
        private static bool messageChanged = false;
        private static bool close = false;

        public static SplashScreen Form
        {
            get { return instance; }
        }

        /// <summary>
        /// Stores the passed form and runs it with Application.Run on a new background thread named
        /// "SplashScreen", which owns the form's message loop. Because it is a background thread,
        /// it does not keep the process alive.
        /// </summary>
        public static void OpenSplashScreen(SplashScreen instance)
        {
            if(SplashScreen.instance == null)
            {
                SplashScreen.instance = instance;
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(SplashScreen.RunForm));
                thread.Name = "SplashScreen";
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Only sets a flag; the form closes on its next timer tick.
        /// </summary>
        public static void CloseSplashScreen()
        {
            close = true;
        }

        /// <summary>
        /// The timer is started before the message loop, so fade-in and message polling begin as
        /// soon as Application.Run processes messages.
        /// </summary>
        private static void RunForm()
        {
            instance.timer.Start();
            System.Windows.Forms.Application.Run(instance);
        }

        /// <summary>
        /// The text is visible through Message immediately, but MessageChanged fires on the splash
        /// thread at the next tick, so several calls within one tick raise a single event.
        /// </summary>
        public static void SetMessage(string msg)
        {
            SplashScreen.msg = msg;
            messageChanged = true;
        }

        [System.ComponentModel.Category("SplashScreen")]
        public event System.EventHandler MessageChanged;

        public string Message
        {
            get{return msg;}
        }

        [System.ComponentModel.Category("SplashScreen")]
        [System.ComponentModel.DefaultValue(typeof(bool),"True")]
        public bool FadeIn
        {
            get{return fadeIn;}
            set{fadeIn=value;}
        }
		
        [System.ComponentModel.Category("SplashScreen")]
        [System.ComponentModel.DefaultValue(typeof(double),"0.1")]
        public double OpacityInc
        {
            get{return opacityInc;}
            set{opacityInc=value;}
        }

        [System.ComponentModel.Category("SplashScreen")]
        [System.ComponentModel.DefaultValue(typeof(int),"50")]
        public int TimerInterval
        {
            get{return timerInterval;}
            set{timerInterval=value;}
        }

        [System.ComponentModel.Category("SplashScreen")]
        [System.ComponentModel.DefaultValue(typeof(bool),"True")]
        public bool UseTransparency
        {
            get{return useTransparency;}
            set
            {
                useTransparency=value;
                this.UpdateBackgroundImage();
            }
        }

        [System.ComponentModel.Category("SplashScreen")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Point),"0;0")]
        public System.Drawing.Point TransparencyPoint
        {
            get{return transparencyPoint;}
            set
            {
                transparencyPoint=value;
                this.UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// Keeps the unmodified image in backgroundImage so transparency can be reapplied from it,
        /// and sizes the client area to match the image.
        /// </summary>
        public override System.Drawing.Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                this.backgroundImage = value;
                base.BackgroundImage = value;
                this.ClientSize=value.Size;
                this.UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// With UseTransparency it works on a copy and makes every pixel matching the colour at
        /// TransparencyPoint transparent; otherwise it shows the stored image, which must be a
        /// Bitmap. It does nothing until an image is set.
        /// </summary>
        private void UpdateBackgroundImage()
        {
            if(backgroundImage==null)return;
            System.Drawing.Bitmap temp = null;
            if(useTransparency)
            {
                temp = new System.Drawing.Bitmap(backgroundImage);
                temp.MakeTransparent(temp.GetPixel(transparencyPoint.X,transparencyPoint.Y));
            }
            else temp = (System.Drawing.Bitmap)this.backgroundImage;
            base.BackgroundImage = temp;
        }

        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties above.
        /// </summary>
        private bool fadeIn=true;
        private double opacityInc=0.1;
        private int timerInterval=50;
        private bool useTransparency=true;
        private System.Drawing.Point transparencyPoint=System.Drawing.Point.Empty;
        
        private System.Windows.Forms.Timer timer;
        private System.Drawing.Image backgroundImage;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The timer interval is read here once, from the field default of 50 ms.
        /// </summary>
        public SplashScreen()
        {
            InitializeComponent();
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            this.timer.Interval = this.timerInterval;
        }

        /// <summary>
        /// Like Show, Hide and BringToFront, this queues itself with BeginInvoke on the form's
        /// thread when called from another thread, and returns before the queued call runs.
        /// </summary>
        public void SendToBack()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SendTobackDelegate(SendToBack));
                return;
            }
            base.SendToBack();
        }

        public void BringToFront()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BringToFrontDelegate(BringToFront));
                return;
            }
            base.BringToFront();
        }

        /// <summary>
        /// The new modifier hides Form.Show, so the cross-thread marshalling applies only when the
        /// call goes through a SplashScreen reference.
        /// </summary>
        public new void Show()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowDelegate(Show));
                return;
            }
            base.Show();            
        }

        public new void Hide()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HideDelegate(Hide));
                return;
            }
            base.Hide();
        }

        /// <summary>
        /// Runs on the splash thread, and a pending close takes priority over everything else.
        /// Otherwise a pending message event fires, then opacity rises by OpacityInc until the next
        /// step would pass 1, at which point it is set to 1. With 0.1 steps from the initial
        /// opacity of 0 that takes about ten ticks, roughly half a second at 50 ms; with FadeIn
        /// off, the first tick sets full opacity.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            if (close)
            {
                this.timer.Stop();
                this.Close();
            }
            else
            {
                if (messageChanged)
                {
                    OnMessageChanged(new EventArgs());
                    messageChanged = false;
                }
                if (this.Opacity < 1)
                    if (this.Opacity + this.opacityInc <= 1 && fadeIn)
                        this.Opacity += this.opacityInc;
                    else
                        this.Opacity = 1;
            }
        }

        private void OnMessageChanged(EventArgs e)
        {
            if (this.MessageChanged != null)
                this.MessageChanged(this, e);
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Opacity 0 makes the form start invisible so the timer can fade it in, and
        /// TransparencyKey makes areas in the Control colour see-through.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(503, 319);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.Opacity = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Parameterless delegates matching the marshalled methods, used with BeginInvoke.
        /// </summary>
        delegate void BringToFrontDelegate();
        delegate void HideDelegate();
        delegate void SendTobackDelegate();
        delegate void ShowDelegate();
    }
    /// <summary>
    /// Reads values back from a ToolStripItem's Tag when the Tag holds the matching Tag class.
    /// </summary>
    public static class Tag
    {
        /// <summary>
        /// The as-cast needs a Tag&lt;A0&gt; (or a subclass), so a Tag&lt;A0, A1&gt; or a bare
        /// value fails. On failure or a null sender, a0 is left at its default and the result is
        /// false.
        /// </summary>
        public static bool SolveTo<A0>(System.Windows.Forms.ToolStripItem sender, out A0 a0)
        {
            a0 = default(A0);
            if (sender != null)
                {
                    Brivevan.Cs.Lib.Windows.Forms.Tag<A0> t = sender.Tag as Brivevan.Cs.Lib.Windows.Forms.Tag<A0>;
                    if (t != null)
                    {
                        a0 = t.a0;
                        return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Works like the one-value form, but for Tag&lt;A0, A1&gt;; both outputs are defaulted
        /// first so they are assigned on every path.
        /// </summary>
        public static bool SolveTo<A0, A1>(System.Windows.Forms.ToolStripItem sender, out A0 a0, out A1 a1)
        {
            a0 = default(A0); a1 = default(A1);
            if (sender != null)
            {
                Brivevan.Cs.Lib.Windows.Forms.Tag<A0, A1> t = sender.Tag as Brivevan.Cs.Lib.Windows.Forms.Tag<A0, A1>;
                if (t != null)
                {
                    a0 = t.a0; a1 = t.a1;
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Holds one value; ToString and GetHashCode forward to it, so a0 must not be null when either
    /// is called.
    /// </summary>
    public class Tag<A0>
    {
        public A0 a0;
        public Tag(A0 a0)
        {
            this.a0 = a0;
        }

        public A0 Value
        {
            get { return a0; }
        }

        public override string ToString()
        {
            return a0.ToString();
        }

        public override int GetHashCode()
        {
            return a0.GetHashCode();
        }
    }

    /// <summary>
    /// Holds two values; ToString joins them with ", ".
    /// </summary>
    public class Tag<A0, A1>
    {
        public A0 a0;
        public A1 a1;
        public Tag(A0 a0, A1 a1)
        {
            this.a0 = a0;
            this.a1 = a1;
        }

        public override string ToString()
        {
            return a0.ToString() + ", " + a1.ToString();
        }
    }

    /// <summary>
    /// Holds three values; ToString joins them with ", ", for example "1, a, True".
    /// </summary>
    public class Tag<A0, A1, A2>
    {
        public A0 a0;
        public A1 a1;
        public A2 a2;
        public Tag(A0 a0, A1 a1, A2 a2)
        {
            this.a0 = a0;
            this.a1 = a1;
            this.a2 = a2;
        }

        public override string ToString()
        {
            return a0.ToString() + ", " + a1.ToString() + ", " + a2.ToString();
        }
    }
}
